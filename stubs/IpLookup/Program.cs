// Stand-in for the public IP lookup service that the share page asks for the referral code: it
// listens on 127.0.0.1, at the port given as its argument, and answers each GET with the caller's
// address as plain text, as the real service does.
using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace IpLookup
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Listen(int.Parse(args[0]));
            Console.WriteLine($"IP lookup listening on http://127.0.0.1:{args[0]}/");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts answering on the port; stop the listener that it gives back to end.
        /// </summary>
        public static HttpListener Listen(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    var context = await listener.GetContextAsync();
                    var address = Encoding.UTF8.GetBytes(context.Request.RemoteEndPoint.Address.ToString());
                    context.Response.ContentType = "text/plain";
                    context.Response.OutputStream.Write(address, 0, address.Length);
                    context.Response.Close();
                }
            });
            return listener;
        }
    }
}
