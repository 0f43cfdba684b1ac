// Stand-in for the update/download server of Mini302: console host of DateiServer.
// Aufruf: UpdateServer.exe [port] [verzeichnis]; Standard: Port 47380, Ordner "Dateien" neben der exe.
namespace UpdateServer
{
    using System;
    using System.IO;
    using System.Threading;

    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 47380;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("Aufruf: UpdateServer.exe [port] [verzeichnis]");
                return 1;
            }
            var verzeichnis = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dateien");
            using (var server = new DateiServer(port, verzeichnis))
            {
                Console.WriteLine("Update-Server an {0} liefert {1} - Ende mit Strg+C", server.Adresse, verzeichnis);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
