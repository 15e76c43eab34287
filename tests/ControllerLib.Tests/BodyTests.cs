/*
 * Checks the exact JSON strings that the ControlBase body builders return, so key order, key
 * spelling and number formatting all count. Every test here uses the one ControlBase shared by the
 * whole process.
 */
using ControllerLib;
using Singleton;
using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace ControllerLib.Tests
{
    public class BodyTests
    {
        private readonly ControlBase control = NormalSingleton<ControlBase>.Instance;

        [Fact]
        public void SettingBodies()
        {
            Assert.Equal("{\"enable\":true}", control.GetEnJsonStr(true));
            Assert.Equal("{\"gain\":7}", control.GetGainJsonStr(7));
            Assert.Equal("{\"value\":42}", control.GetMeasureJsonStr(42));
            // The first argument becomes maxLum and the second becomes peakLum.
            Assert.Equal("{\"maxLum\":500,\"peakLum\":800}", control.GetABLCoefJsonStr(500, 800));
            Assert.Equal("{\"value\":0.5}", control.GetDoublevalueJsonStr(0.5));
            Assert.Equal("{\"mode\":2}", control.GetModeJsonStr());
            // The ids pass through as idList, while type 3 and value 2.35 come from neither
            // argument.
            Assert.Equal("{\"idList\":[1,2],\"type\":3,\"value\":2.35}", control.GetGamamJsonStr(new List<ulong> { 1, 2 }));
        }

        [Fact]
        public void HitScreenBodies()
        {
            // Alpha 9 appears in none of the expected bodies; only r 1, g 2 and b 3 are written.
            Color color = Color.FromArgb(9, 1, 2, 3);
            string region = "\"regionrect\":{\"x\":4,\"y\":5,\"width\":6,\"height\":7},";
            string rest = "\"singlerect\":{\"x\":0,\"y\":0,\"width\":1,\"height\":1},\"color\":{\"r\":1,\"g\":2,\"b\":3}}";
            // The flag picks mode 11 or 0, and hwScreenType stays 11 in both cases.
            Assert.Equal("{\"mode\":11,\"hwScreenType\":11}", control.GetControlHitScreenEnJsonStr(true));
            Assert.Equal("{\"mode\":0,\"hwScreenType\":11}", control.GetControlHitScreenEnJsonStr(false));
            Assert.Equal("{\"r\":1,\"g\":2,\"b\":3,\"vg\":0}", control.GetControlHitScreenBackGroundJsonStr(color));
            // The arguments 4, 5, 6 and 7 fill regionrect's x, y, width and height in that order,
            // and singlerect keeps its fixed 0, 0, 1, 1.
            Assert.Equal("{" + region + rest, control.GetControlHitScreenDrawregionJsonStr(color, 4, 5, 6, 7));
            // The multi-region body matches the single one except for a mutliregionrect array
            // holding one all-zero rect.
            Assert.Equal("{" + region + "\"mutliregionrect\":[{\"x\":0,\"y\":0,\"width\":0,\"height\":0}]," + rest,
                control.GetControlHitScreenDrawMutiRegionJsonStr(color, 4, 5, 6, 7));
        }
    }
}
