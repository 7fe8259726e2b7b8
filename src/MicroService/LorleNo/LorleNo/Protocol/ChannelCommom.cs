/*
 * Names the channels used to talk to the External module, to query services and to carry MPR, VR
 * and VMPR work.
 */
namespace LorleNo.Protocol
{
    public class ChannelCommom
    {

        // 与External模块通信的Channle Name
        public static readonly string ChannelExternalService = "ExternalService";


        //ServiceQuery
        public static readonly string ChannelServiceQuery = "ServiceQuery";

        //MPR
        public static readonly string ChannelMPR = "ICC_ES_MPR";

        //VR
        public static readonly string ChannelVR = "ICC_ES_VR";

        //VMPR
        public static readonly string ChannelVMPR = "ICC_ES_VMPR";
    }
}
