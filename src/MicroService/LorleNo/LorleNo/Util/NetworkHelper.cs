/*
 * Finds this machine's IPv4 address by scanning network interfaces in the order the OS returns
 * them and taking the first IPv4 unicast address on an Ethernet-type adapter. An empty string is
 * returned when none is found or when enumeration throws.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace LorleNo.Util
{
    public class NetworkHelper
    {
        public static string LocalIPAddress()
        {
            string ipAddress = string.Empty;

            try
            {
                //获取本地计算机上面的网络接口
                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
                //遍历本机计算机网络接口
                foreach (NetworkInterface adapter in adapters)
                {
                    //判断当前网络接口是否以太网，并且是否为第一个以太网
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        //开始获取IP地址信息
                        foreach (UnicastIPAddressInformation ip in adapter.GetIPProperties().UnicastAddresses)
                        {
                            //把IPv6地址过滤掉，然后将得到的IP地址用系统的点分十进制方式返回
                            if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                // Adapters are not checked for being up, and wireless or loopback
                                // types never match, so the result is the first Ethernet adapter
                                // holding an IPv4 address, whether or not it is up.
                                ipAddress = ip.Address.ToString();
                                return ipAddress;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return ipAddress;
        }
    }
}
