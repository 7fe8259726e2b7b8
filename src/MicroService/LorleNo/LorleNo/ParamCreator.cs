/*
 * Builds the MCPRParam sent for an MPR image request from a RebuildQuery: it sets the GetMCPRImage
 * type, parses the key-point string and copies the imaging fields across.
 */
using LorleNo.Protocol.MPVR;
using System;
using System.Collections.Generic;

namespace LorleNo
{
    public class ParamCreator
    {
        public static MCPRParam CreateMCPRParam(RebuildQuery query)
        { 
            MCPRParam param = new MCPRParam();
            param.MessageType = ExternalMessageType.GetMCPRImage;
            // Key points stay null when the string is empty or the literal "undefined", so
            // receivers must handle a null list rather than an empty one.
            if (!string.IsNullOrEmpty(query.KeyPoint) && query.KeyPoint != "undefined")
            {
                param.KeyPoints = new List<FloatKeyPoint>();
                // Format is "x,y|x,y|...": "1.5,2|3,4|" splits into "1.5,2", "3,4" and a trailing
                // empty item that the check below skips, giving two points.
                string[] points = query.KeyPoint.Split('|');
                foreach (var item in points)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        var kps = item.Split(',');
                        // Parsed with the current culture; an item lacking a comma throws
                        // IndexOutOfRangeException.
                        var x = Convert.ToSingle(kps[0]);
                        var y = Convert.ToSingle(kps[1]);
                        var p = new FloatKeyPoint();
                        p.X = x;
                        p.Y = y;
                        param.KeyPoints.Add(p);
                    }
                }
            }
            param.DistanceInImg = query.DistanceInImg;
            param.DstImgKind = query.DstImgKind;
            param.MPRKind = query.MPRKind;
            param.ProjectMode = query.ProjectMode;
            param.SrcImgKind = query.SrcImgKind;
            param.WindowCenter = query.WindowCenter;
            param.WindowWidth = query.WindowWidth;

            param.Width = query.Width; 
            param.Height = query.Height;

            param.CSImgIndex = query.CSImgIndex;

            return param;
        }
    }
}
