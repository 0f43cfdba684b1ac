// Stand-in for the update/download server of Mini302: serves the files of a folder over HTTP on 127.0.0.1
// (GET /<Pfad> liefert die Datei, sonst 404). Jedes Verzeichnis traegt eine info.xml mit Version, Upload-Datum und Dateiliste.
namespace UpdateServer
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    public class DateiServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _verzeichnis;

        /// <summary>Basisadresse des Servers, z.B. http://127.0.0.1:47380/</summary>
        public Uri Adresse { get; }

        /// <param name="port">0 = freien Port auf 127.0.0.1 waehlen</param>
        /// <param name="verzeichnis">Ordner, dessen Dateien ausgeliefert werden</param>
        public DateiServer(int port, string verzeichnis)
        {
            if (port == 0)
            {
                var frei = new TcpListener(IPAddress.Loopback, 0);
                frei.Start();
                port = ((IPEndPoint)frei.LocalEndpoint).Port;
                frei.Stop();
            }
            _verzeichnis = Path.GetFullPath(verzeichnis);
            Adresse = new Uri("http://127.0.0.1:" + port + "/");
            _listener.Prefixes.Add(Adresse.ToString());
            _listener.Start();
            new Thread(Annehmen) { IsBackground = true }.Start();
        }

        public void Dispose() => _listener.Close();

        private void Annehmen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                try
                {
                    Beantworten(ctx);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("{0}: {1}", ctx.Request.Url, ex.Message);
                }
                finally
                {
                    ctx.Response.Close();
                }
            }
        }

        private void Beantworten(HttpListenerContext ctx)
        {
            var pfad = Path.GetFullPath(Path.Combine(_verzeichnis, Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/')));
            if (ctx.Request.HttpMethod != "GET" || !pfad.StartsWith(_verzeichnis + Path.DirectorySeparatorChar) || !File.Exists(pfad))
            {
                ctx.Response.StatusCode = 404;
                Console.WriteLine("404 {0}", ctx.Request.Url.AbsolutePath);
                return;
            }
            var inhalt = File.ReadAllBytes(pfad);
            ctx.Response.ContentType = pfad.EndsWith(".xml") ? "text/xml" : "application/octet-stream";
            ctx.Response.ContentLength64 = inhalt.Length;
            ctx.Response.OutputStream.Write(inhalt, 0, inhalt.Length);
            Console.WriteLine("200 {0}", ctx.Request.Url.AbsolutePath);
        }
    }
}
