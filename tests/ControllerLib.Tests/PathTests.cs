/*
 * Checks the relative paths that ControlBase builds for settings. The image-quality paths share
 * one prefix, and a typeInt argument chooses its level segment. The frame and gamma paths take no
 * argument.
 */
using ControllerLib;
using Singleton;
using Xunit;

namespace ControllerLib.Tests
{
    public class PathTests
    {
        private readonly ControlBase control = NormalSingleton<ControlBase>.Instance;

        /// <summary>
        /// Here typeInt 1 gives the screen level, and both 0 and -1 give the device level.
        /// </summary>
        [Theory]
        [InlineData(1, "screen")]
        [InlineData(0, "device")]
        [InlineData(-1, "device")]
        public void LevelPathsFollowTypeInt(int typeInt, string level)
        {
            string start = "/api/v1/" + level + "/processing/imagequality/";
            Assert.Equal(start + "abl/enable", control.GetABLEnUrl(typeInt));
            Assert.Equal(start + "ede/enable", control.GetEDEEnUrl(typeInt));
            Assert.Equal(start + "itmo/enable", control.GetItmoEnUrl(typeInt));
            Assert.Equal(start + "ede/gain", control.GetEDEGainEnUrl(typeInt));
            Assert.Equal(start + "abl/measurement", control.GetABLMessUrl(typeInt));
            Assert.Equal(start + "abl/coefficient", control.GetABLCoefUrl(typeInt));
        }

        /// <summary>
        /// Calling an image-quality builder with no argument gives the same path as typeInt 0.
        /// </summary>
        [Fact]
        public void DefaultAndDeviceOnlyPathsAreDeviceLevel()
        {
            string start = "/api/v1/device/processing/imagequality/";
            Assert.Equal(start + "abl/enable", control.GetABLEnUrl());
            Assert.Equal(start + "ede/enable", control.GetEDEEnUrl());
            Assert.Equal(start + "itmo/enable", control.GetItmoEnUrl());
            Assert.Equal(start + "ede/gain", control.GetEDEGainEnUrl());
            Assert.Equal(start + "abl/measurement", control.GetABLMessUrl());
            Assert.Equal(start + "abl/coefficient", control.GetABLCoefUrl());
            // These two paths sit outside processing/imagequality and carry no level choice.
            Assert.Equal("/api/v1/device/correctionop/cabinets/testvsyncvalue", control.GetFrameUrl());
            Assert.Equal("/api/v1/device/cabinet/gamma", control.GetGamamUrl());
        }
    }
}
