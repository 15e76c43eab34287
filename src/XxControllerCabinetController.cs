using System;
using System.Net.Http;
using System.Text;

namespace SI.ControllerNetworkLayer
{
    public class XxControllerCabinetController
    {
        private readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

        /// <summary>
        /// Sends jsonStr as an HTTP PUT (application/json) to http://{ip}{url}. Returns true for a
        /// 2xx answer, false for any other answer, a refused connection, a timeout or any other
        /// exception.
        /// </summary>
        public bool SetControlURL(string ip, string jsonStr, string url)
        {
            try
            {
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Put, "http://" + ip + url);
                request.Content = new StringContent(jsonStr, Encoding.UTF8, "application/json");
                using (HttpResponseMessage response = client.Send(request))
                {
                    return response.IsSuccessStatusCode;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
