// Stand-in for the licence server that Genius sends its activation requests to (the setting
// url_connect). It takes each request and always refuses it: the reply never grants a licence.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace LicenceServer
{
    class Program
    {
        static void Main(string[] args)
        {
            // Prefix to listen on, e.g. http://127.0.0.1:54080/ (url_connect must point here).
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:54080/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Licence server stand-in (always refuses) on " + prefix);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                Console.WriteLine(DateTime.Now + " " + context.Request.HttpMethod + " " + context.Request.Url + " " + body + " -> refused");
                byte[] reply = Encoding.UTF8.GetBytes("{\"SUCCESS\":false,\"MSG\":[]}");
                context.Response.StatusCode = 403;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = reply.Length;
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }
    }
}
