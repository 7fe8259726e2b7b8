/*
 * Carries what a series load needs: image paths and their hash, a volume file path, window width
 * and center, a local IP and a Redis key for a path map.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace LorleNo.Protocol.MPVR
{
    [ProtoContract]
    public class LoadSeriesParam : ExchangeMessage
    {
        /// <summary>
        /// Field numbers 1 to 7 live in this subtype's own scope, so they do not clash with
        /// ExchangeMessage's 1 and 2.
        /// </summary>
        [ProtoMember(1)]
        public IList<string> ImagePaths { get; set; }
        [ProtoMember(2)]
        public string ImageSHA1Hash { get; set; }

        [ProtoMember(3)]
        public string VolumeFilePath { get; set; }


        [ProtoMember(4)]
        public int WindowWidth { get; set; }

        [ProtoMember(5)]
        public int WindowCenter { get; set; }


        [ProtoMember(6)]
        public string LocalIP { get; set; }


        [ProtoMember(7)]
        public string PathMapKeyInRedis { get; set; }
    }
}
