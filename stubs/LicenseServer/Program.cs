// Stand-in for the licence server of Mini302: answers every request on http://127.0.0.1:<port>/ with
// 403 "Produktschlüssel unbekannt" - no product key is ever accepted, no licence or customer information is given out.
// Aufruf: LicenseServer.exe [port] (Standard 47381)
namespace LicenseServer
{
    using System;
    using System.Net;
    using System.Text;

    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 47381;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("Aufruf: LicenseServer.exe [port]");
                return 1;
            }
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Lizenz-Server an http://127.0.0.1:{0}/ (lehnt jede Anfrage ab) - Ende mit Strg+C", port);
            var antwort = Encoding.UTF8.GetBytes("Produktschlüssel unbekannt");
            while (true)
            {
                var ctx = listener.GetContext();
                Console.WriteLine("403 {0}", ctx.Request.Url);
                ctx.Response.StatusCode = 403;
                ctx.Response.ContentType = "text/plain; charset=utf-8";
                ctx.Response.OutputStream.Write(antwort, 0, antwort.Length);
                ctx.Response.Close();
            }
        }
    }
}
