/*
 * Protobuf record of a path mapping; GetMapPath rewrites Source to Remote.
 */
using ProtoBuf;
using System;

namespace LorleNo.Protocol
{
    [ProtoContract]
    public class PathMapping
    {
        [ProtoMember(1)]
        public string Remote { get; set; }
        [ProtoMember(2)]
        public string Source { get; set; }
        [ProtoMember(3)]
        public string Local { get; set; }
        [ProtoMember(4)]
        public string UserName { get; set; }
        [ProtoMember(5)]
        public string Password { get; set; }

        public string GetMapPath(string path)
        {
            // Every occurrence is replaced, not only a leading one: with Source "S" and Remote
            // "R", "S/a/S.dcm" becomes "R/a/R.dcm"; a path without Source comes back unchanged.
            if(path.IndexOf(Source) != -1)
            {
                return path.Replace(Source, Remote);
            }

            return path;
        }
    }
}
