/*
 * Checks that `ParamCreator.CreateMCPRParam` marks its result as a `GetMCPRImage` message. It also
 * checks that the result splits the `x,y|` key point string into float points and carries every
 * other query field across unchanged. Input with no points, given as "undefined" or empty, leaves
 * `KeyPoints` null rather than an empty list.
 */
using Xunit;

namespace LorleNo.Tests
{
    public class ParamCreatorTests
    {
        [Fact]
        public void CreateMCPRParamParsesKeyPointsAndCopiesTheQuery()
        {
            // Each field gets a distinct value so that a field copied into the wrong property
            // would fail an assertion.
            var query = new RebuildQuery
            {
                KeyPoint = "1,2|3,4|",
                WindowCenter = 40,
                WindowWidth = 400,
                SrcImgKind = "src",
                DstImgKind = "dst",
                MPRKind = "CPR",
                ProjectMode = "MIP",
                DistanceInImg = "5",
                Width = 512,
                Height = 256,
                CSImgIndex = 7
            };
            var param = ParamCreator.CreateMCPRParam(query);

            Assert.Equal(ExternalMessageType.GetMCPRImage, param.MessageType);
            // The trailing bar in "1,2|3,4|" must not produce a third point: two pairs give
            // exactly two points, (1,2) and (3,4).
            Assert.Equal(2, param.KeyPoints.Count);
            Assert.Equal(1f, param.KeyPoints[0].X);
            Assert.Equal(2f, param.KeyPoints[0].Y);
            Assert.Equal(3f, param.KeyPoints[1].X);
            Assert.Equal(4f, param.KeyPoints[1].Y);
            Assert.Equal(40, param.WindowCenter);
            Assert.Equal(400, param.WindowWidth);
            Assert.Equal("src", param.SrcImgKind);
            Assert.Equal("dst", param.DstImgKind);
            Assert.Equal("CPR", param.MPRKind);
            Assert.Equal("MIP", param.ProjectMode);
            Assert.Equal("5", param.DistanceInImg);
            Assert.Equal(512, param.Width);
            Assert.Equal(256, param.Height);
            Assert.Equal(7, param.CSImgIndex);
        }

        /// <summary>
        /// Both the literal text "undefined" and the empty string count as having no key points.
        /// </summary>
        [Theory]
        [InlineData("undefined")]
        [InlineData("")]
        public void CreateMCPRParamLeavesKeyPointsNullWithoutPoints(string keyPoint)
        {
            Assert.Null(ParamCreator.CreateMCPRParam(new RebuildQuery { KeyPoint = keyPoint }).KeyPoints);
        }
    }
}
