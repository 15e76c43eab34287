// A plain stand-in for the LED display controller, a device that is not here; it is not the
// controller. It listens on the loopback address and port given as its argument (such as
// 127.0.0.1:8001), prints one line for each request with the method, the path and the body,
// and answers 200 with no body, whatever the path. It runs until it is ended.
using System;
using System.IO;
using System.Net;

namespace ControllerStandIn
{
    public class Program
    {
        public static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://" + args[0] + "/");
            listener.Start();
            Console.WriteLine("listening on " + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.RawUrl + " " + body);
                context.Response.StatusCode = 200;
                context.Response.Close();
            }
        }
    }
}
