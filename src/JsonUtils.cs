using Newtonsoft.Json;

namespace Nova.SampleFrameWork.Utilities
{
    public static class JsonUtils
    {
        /// <summary>
        /// Compact JSON: JsonProperty names hold and dictionary keys keep their insertion order.
        /// </summary>
        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
