/*
 * Defines the string message-type names carried in ExchangeMessage.MessageType, grouped into
 * channel setup, series load and release, MPR view and volume-rendering commands; ParamCreator
 * stamps GetMCPRImage on every MCPRParam it builds.
 */
namespace LorleNo
{
    public class ExternalMessageType
    {
        public const string InitChannel = "InitChannel";

        //Global Series
        public const string LoadDicomSeries = "LoadDicomSeries";
        public const string ReleaseDicomSeries = "ReleaseDicomSeries";

        //MPR
        public const string GetMCPRImage = "GetOrthMPRImage";
        public const string SetMCPRWidthAndCenter = "SetMCPRWidthAndCenter";
        public const string SetViewParameter = "SetViewParameter";

        //VR 
        public const string SetVRPosition = "SetVRPosition";
        public const string SetVRPreLut = "SetVRPreLut";
        public const string SetVRClipState = "SetVRClipState";
        public const string SetClipPoints = "SetClipPoints";
        public const string SetRotateVR = "SetRotateVR";
        public const string SetMoveVR = "SetMoveVR";
        public const string SetScaleVR = "SetScaleVR";
        public const string SetVRWindowCenterAndWindowWidth = "SetVRWindowCenterAndWindowWidth";
        public const string GetVRImage = "GetVRImage";
    }
}
