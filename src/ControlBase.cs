/*
 * Builds the URL paths and JSON request bodies for image-quality, gamma and test-pattern settings,
 * and sends a body to a path on a connected device. A caller picks a path from one of the
 * Get...Url methods, builds a matching body with a Get...JsonStr method, and passes both to
 * SendURLData. Apart from SendURLData, which reads the selected-equipment list held by a
 * NormalSingleton, every method works only from its arguments and keeps no state. Equipment must
 * already be selected before SendURLData is called, or nothing is sent.
 */
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using ProtocalLibComomon;
using SI.ControllerMode.Equipment;
using SI.ControllerNetworkLayer;
using Singleton;
using System.Collections.Generic;

using System.Drawing;

namespace ControllerLib
{
    /// <summary>
    /// Holds no fields; the nested classes at the end exist only to give the multi-region body a
    /// typed shape for serialization.
    /// </summary>
    public class ControlBase : AbstractService<ControlBase>
    {
         /// <summary>
         /// Only typeInt 1 selects the screen-level path; 0 (the default) and any other value, such
         /// as 2 or -1, fall through to the device-level path. The other Get...Url methods that
         /// take typeInt follow the same rule.
         /// </summary>
         public string GetABLEnUrl(int typeInt=0)
        {
            if(typeInt==1)
            {
                return "/api/v1/screen/processing/imagequality/abl/enable";
            }
            else
            {
                return "/api/v1/device/processing/imagequality/abl/enable";
            }
        
        }


         public string GetEDEEnUrl(int typeInt = 0)
         {
             if (typeInt == 1)
             {
                 return "/api/v1/screen/processing/imagequality/ede/enable";
             }
             else
             {
                 return "/api/v1/device/processing/imagequality/ede/enable";
             }

         }
         public string GetItmoEnUrl(int typeInt = 0)
         {
             if (typeInt == 1)
             {
                 return "/api/v1/screen/processing/imagequality/itmo/enable";
             }
             else
             {
                 return "/api/v1/device/processing/imagequality/itmo/enable";
             }

         }
         /// <summary>
         /// Returns a path only; the matching body with a single "gain" key comes from
         /// GetGainJsonStr.
         /// </summary>
         public string GetEDEGainEnUrl(int typeInt = 0)
         {
             if (typeInt == 1)
             {
                 return "/api/v1/screen/processing/imagequality/ede/gain";
             }
             else
             {
                 return "/api/v1/device/processing/imagequality/ede/gain";
             }

         }
         public string GetABLMessUrl(int typeInt = 0)
         {
             if (typeInt == 1)
             {
                 return "/api/v1/screen/processing/imagequality/abl/measurement";
             }
             else
             {
                 return "/api/v1/device/processing/imagequality/abl/measurement";
             }

         }
         public string GetABLCoefUrl(int typeInt = 0)
         {
             if (typeInt == 1)
             {
                 return "/api/v1/screen/processing/imagequality/abl/coefficient";
             }
             else
             {
                 return "/api/v1/device/processing/imagequality/abl/coefficient";
             }

         }
         /// <summary>
         /// Takes no typeInt, so there is no screen-level variant of this path.
         /// </summary>
         public string GetFrameUrl()
         {
                 return "/api/v1/device/correctionop/cabinets/testvsyncvalue";
             
         }
         /// <summary>
         /// Like GetFrameUrl, this has only a device-level path; the body that lists the target
         /// cabinets comes from GetGamamJsonStr.
         /// </summary>
         public string GetGamamUrl()
         {
             return "/api/v1/device/cabinet/gamma";

         }
      
        /// <summary>
        /// Each Get...JsonStr method fills a fresh dictionary, so repeated calls never share or
        /// accumulate keys.
        /// </summary>
        public string GetEnJsonStr(bool enable)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("enable", enable);
             return JsonUtils.ToJson(dict);
        }
        public string GetGainJsonStr(int gain)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("gain", gain);
            return JsonUtils.ToJson(dict);
        }
        /// <summary>
        /// Shares the "value" key with GetDoublevalueJsonStr; the two differ only in sending an int
        /// or a double.
        /// </summary>
        public string GetMeasureJsonStr(int data)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("value", data);
            return JsonUtils.ToJson(dict);
        }

        public string GetABLCoefJsonStr(int maxLum,int peakLum)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("maxLum", maxLum);
            dict.Add("peakLum", peakLum);
            return JsonUtils.ToJson(dict);
        }

        public string GetDoublevalueJsonStr(double data)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("value", data);
            return JsonUtils.ToJson(dict);
        }
        /// <summary>
        /// Takes no arguments, so the body always carries mode 2.
        /// </summary>
        public string GetModeJsonStr()
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("mode", 2);
            return JsonUtils.ToJson(dict);
        }

        /// <summary>
        /// With only idList given, the body sends type 3 and value 2.35; idList goes in as passed,
        /// so a null list is serialized as whatever JsonUtils emits for null.
        /// </summary>
        public string GetGamamJsonStr(List<ulong>idList, float gamma=2.35f,int gammatype=3)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("idList", idList);
            dict.Add("type", gammatype);
            dict.Add("value", gamma);
            return JsonUtils.ToJson(dict);
        }

        /// <summary>
        /// Returns NotConnectedEquipment without any network call when the selected-equipment list
        /// is null or empty.
        /// </summary>
        public PackageResult SendURLData(string jsonStr, string url)
        {
            if (NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList == null ||
                NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList.Count == 0)
            {
                return PackageResult.NotConnectedEquipment;
            }

            // Only the IP address of the first selected device is used, so with several devices
            // selected the others receive nothing.
            var sent = NormalSingleton<XxControllerCabinetController>.Instance.SetControlURL(NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList[0].IpAddress,jsonStr,url);

            if (sent)
            {
                return PackageResult.Success;
            }
           // Any false result from SetControlURL is reported as ConnectTimeOut, whatever made the
           // send fail.
           return  PackageResult.ConnectTimeOut;
        }
        public string GetControlHitScreenEnJsonStr(bool enable)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            // True sends mode 11 and false sends mode 0, while hwScreenType stays 11 in both
            // cases.
            dict.Add("mode", enable? 11: 0);
            dict.Add("hwScreenType", 11);

            return JsonUtils.ToJson(dict);
        }

        /// <summary>
        /// Only the R, G and B channels are sent, so the colour's alpha is dropped.
        /// </summary>
        public string GetControlHitScreenBackGroundJsonStr(Color color)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("r", color.R);
            dict.Add("g", color.G);
            dict.Add("b", color.B);
            // vg is always 0, and no argument can change it.
            dict.Add("vg", 0);

            return JsonUtils.ToJson(dict);
        }


        /// <summary>
        /// Builds a nested body from dictionaries. The multi-region variant below carries the same
        /// regionrect, singlerect and color keys, built from typed classes instead.
        /// </summary>
        public string GetControlHitScreenDrawregionJsonStr(Color color, int regionX, int regionY, int regionWidth, int regionHeight)
        {
            Dictionary<string, Dictionary<string,object>> dict = new Dictionary<string, Dictionary<string, object>>();

            Dictionary<string, object> regionrect = new Dictionary<string, object>();
            regionrect.Add("x", regionX);
            regionrect.Add("y", regionY);
            regionrect.Add("width", regionWidth);
            regionrect.Add("height",regionHeight);

            // singlerect is fixed at x 0, y 0, width 1, height 1 whatever the caller passes.
            Dictionary<string, object> singlerect = new Dictionary<string, object>();
            singlerect.Add("x", 0);
            singlerect.Add("y", 0);
            singlerect.Add("width", 1);
            singlerect.Add("height", 1);

            Dictionary<string, object> color1 = new Dictionary<string, object>();
            color1.Add("r", color.R);
            color1.Add("g", color.G);
            color1.Add("b", color.B);

            dict.Add("regionrect", regionrect);
            dict.Add("singlerect", singlerect);
            dict.Add("color", color1);

            return JsonUtils.ToJson(dict);
        }

       
        /// <summary>
        /// With the four multi-region arguments left at their defaults, the extra rectangle is sent
        /// as x 0, y 0, width 0, height 0.
        /// </summary>
        public string GetControlHitScreenDrawMutiRegionJsonStr(Color color, int regionX, int regionY, int regionWidth, int regionHeight,int mutiRegionRecX=0, int mutiRegionRecY=0, int mutiRegionRecWidth=0, int mutiRegionRecHeight=0)
        {
            MXDistributionParam mX = new MXDistributionParam();

            RegionRect regionrect = new RegionRect();
            regionrect.x = regionX;
            regionrect.y = regionY;
            regionrect.width = regionWidth;
            regionrect.height = regionHeight;
            mX.regionrect = regionrect;

            RegionRect singlerect = new RegionRect();
            singlerect.x = 0;
            singlerect.y = 0;
            singlerect.width = 1;
            singlerect.height = 1;

            mX.singlerect = singlerect;


            ColorParam color1 =new ColorParam();
            color1.r = color.R;
            color1.g = color.G;
            color1.b = color.B;

            mX.color = color1;

            RegionRect mutliregionrect = new RegionRect();
            mutliregionrect.x = mutiRegionRecX;
            mutliregionrect.y = mutiRegionRecY;
            mutliregionrect.width = mutiRegionRecWidth;
            mutliregionrect.height = mutiRegionRecHeight;

            // The key takes an array, yet exactly one rectangle is always sent in it.
            mX.mutliregionrect = new RegionRect[1] { mutliregionrect };

            return JsonUtils.ToJson(mX);
        }

        /// <summary>
        /// JsonProperty pins each wire name, so renaming a C# property would not change the key in
        /// the JSON output.
        /// </summary>
        internal class RegionRect
        {
            [Newtonsoft.Json.JsonProperty(PropertyName ="x")]
            public int x { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "y")]
            public int y { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "width")]
            public int width { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "height")]
            public int height { get; set; }

        }
        internal class ColorParam
        {
            [Newtonsoft.Json.JsonProperty(PropertyName = "r")]
            public int r { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "g")]
            public int g { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "b")]
            public int b { get; set; }

        }


        /// <summary>
        /// The JSON key "mutliregionrect" is spelled exactly as the property, and the attribute
        /// keeps it that way.
        /// </summary>
        internal class MXDistributionParam
        {
            [Newtonsoft.Json.JsonProperty(PropertyName = "regionrect")]
            public RegionRect regionrect { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "mutliregionrect")]
            public RegionRect[] mutliregionrect { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "singlerect")]
            public RegionRect singlerect { get; set; }
            [Newtonsoft.Json.JsonProperty(PropertyName = "color")]
            public ColorParam color { get; set; }

        }
    }
}
