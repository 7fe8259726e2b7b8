/*
 * Checks three small helpers. `PathMapping.GetMapPath` swaps a matching source prefix for the
 * remote one. `FovRegion.IsInvalide` reports whether a region is unset.
 * `NetworkHelper.LocalIPAddress` must return an IPv4, non-loopback address that belongs to one of
 * this machine's adapters.
 */
using LorleNo.Protocol;
using LorleNo.Util;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Xunit;

namespace LorleNo.Tests
{
    public class UtilTests
    {
        [Fact]
        public void GetMapPathReplacesSourceWithRemote()
        {
            var mapping = new PathMapping { Source = @"D:\Dicom", Remote = @"\\pacs\Dicom" };
            Assert.Equal(@"\\pacs\Dicom\1\a.dcm", mapping.GetMapPath(@"D:\Dicom\1\a.dcm"));
            // A path that does not start with `Source` is returned unchanged.
            Assert.Equal(@"E:\Other\a.dcm", mapping.GetMapPath(@"E:\Other\a.dcm"));
        }

        [Fact]
        public void FovRegionIsInvalideUntilCenterOrSizeIsSet()
        {
            // A default `FovRegion` is invalid, and setting either `CenterY` or `Size` alone is
            // enough to make it valid.
            Assert.True(new FovRegion().IsInvalide());
            Assert.False(new FovRegion { CenterY = 3 }.IsInvalide());
            Assert.False(new FovRegion { Size = 64 }.IsInvalide());
        }

        [Fact]
        public void LocalIPAddressIsAnIPv4AddressOfThisMachine()
        {
            var address = IPAddress.Parse(NetworkHelper.LocalIPAddress());
            Assert.Equal(AddressFamily.InterNetwork, address.AddressFamily);
            Assert.False(IPAddress.IsLoopback(address));
            // The address is compared against every unicast address of every adapter.
            Assert.Contains(address, NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(adapter => adapter.GetIPProperties().UnicastAddresses).Select(ip => ip.Address));
        }
    }
}
