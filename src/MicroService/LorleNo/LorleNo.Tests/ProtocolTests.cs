/*
 * Checks that `RedisSerializer` keeps both a message's concrete type and its fields. `RoundTrip`
 * serializes any `ExchangeMessage` and reads it back as the base type. It then requires the exact
 * subtype to come back, with the same `UniqueKey` and `MessageType`. `RebuildResult` is
 * round-tripped as its own type, and null or empty input must give null.
 */
using LorleNo.Protocol;
using LorleNo.Protocol.MPVR;
using System.Collections.Generic;
using Xunit;

namespace LorleNo.Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// `T` names the subtype the caller expects, while deserialization asks only for
        /// `ExchangeMessage`. Passing therefore shows the serialized bytes carry enough type
        /// information to rebuild the subtype.
        /// </summary>
        private static T RoundTrip<T>(ExchangeMessage message) where T : ExchangeMessage
        {
            var back = RedisSerializer.Deserialize<ExchangeMessage>(RedisSerializer.Serialize(message));
            Assert.Equal(message.UniqueKey, back.UniqueKey);
            Assert.Equal(message.MessageType, back.MessageType);
            // `Assert.IsType` requires the exact type, not a derived one, and returns the object
            // cast to `T` so that callers can check subtype fields.
            return Assert.IsType<T>(back);
        }

        [Fact]
        public void ExchangeMessageComesBackAsItsSubtype()
        {
            // Only some fields are set, including a fractional X of 1.5, to check that float key
            // points survive inside a nested list.
            var mcpr = RoundTrip<MCPRParam>(new MCPRParam
            {
                MessageType = ExternalMessageType.GetMCPRImage,
                WindowWidth = 400,
                KeyPoints = new List<FloatKeyPoint> { new FloatKeyPoint { X = 1.5f, Y = 2 } },
                Height = 12
            });
            Assert.Equal(400, mcpr.WindowWidth);
            Assert.Equal(1.5f, mcpr.KeyPoints[0].X);
            Assert.Equal(12, mcpr.Height);

            var load = RoundTrip<LoadSeriesParam>(new LoadSeriesParam
            {
                MessageType = ExternalMessageType.LoadDicomSeries,
                ImagePaths = new List<string> { "a.dcm", "b.dcm" },
                PathMapKeyInRedis = "map"
            });
            Assert.Equal(new[] { "a.dcm", "b.dcm" }, load.ImagePaths);
            Assert.Equal("map", load.PathMapKeyInRedis);

            var volume = RoundTrip<VolumeParam>(new VolumeParam { MessageType = ExternalMessageType.GetVRImage, LutFileName = "bone", JpegQuality = 90 });
            Assert.Equal("bone", volume.LutFileName);
            Assert.Equal(90, volume.JpegQuality);
        }

        [Fact]
        public void RebuildResultComesBackWithItsFields()
        {
            var result = new RebuildResult { Status = 1, ChannelKey = "c", ImageBase64 = "AAE=", Thickness = 1.25f, WindowCenter = 40, ThicknessEx = 2.5f };
            var back = RedisSerializer.Deserialize<RebuildResult>(RedisSerializer.Serialize(result));
            Assert.Equal(1, back.Status);
            Assert.Equal("c", back.ChannelKey);
            Assert.Equal("AAE=", back.ImageBase64);
            Assert.Equal(1.25f, back.Thickness);
            Assert.Equal(40, back.WindowCenter);
            Assert.Equal(2.5f, back.ThicknessEx);
            // `Comment` is never set on `result`, yet the text "This is a RebuildResult" is
            // expected back. The value therefore comes from `RebuildResult` itself.
            Assert.Equal("This is a RebuildResult", back.Comment);
        }

        [Fact]
        public void NullOrEmptyBytesGiveDefault()
        {
            // Null and zero-length byte arrays both give the default of the requested type, which
            // is null for these reference types.
            Assert.Null(RedisSerializer.Deserialize<ExchangeMessage>(null));
            Assert.Null(RedisSerializer.Deserialize<RebuildResult>(new byte[0]));
        }
    }
}
