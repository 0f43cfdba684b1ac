// Stand-in for the Egeko eKV XML service of optadata: console host of EgekoServer.
// Aufruf: EgekoStandIn.exe <port> <benutzer> <kennwort>; Eingabe "entscheiden <egekoNo> <Status> [Bemerkung]" spielt den Kostentraeger.
namespace EgekoStandIn
{
    using System;
    using System.Threading;

    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 3 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("Aufruf: EgekoStandIn.exe <port> <benutzer> <kennwort>");
                return 1;
            }
            using (var server = new EgekoServer(port, args[1], args[2]))
            {
                Console.WriteLine("egeko-Stand-in an {0} - Status: {1}", server.Adresse, string.Join(", ", EgekoServer.Status));
                Console.WriteLine("Eingabe: entscheiden <egekoNo> <Status> [Bemerkung] | ende");
                string zeile;
                while ((zeile = Console.ReadLine()) != "ende")
                {
                    if (zeile == null)
                    {
                        Thread.Sleep(Timeout.Infinite); // ohne Konsole (Hintergrund) laufen lassen
                    }
                    var teile = zeile.Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
                    try
                    {
                        if (teile.Length < 3 || teile[0] != "entscheiden") throw new ArgumentException("unbekannte Eingabe");
                        server.Entscheiden(teile[1], teile[2], teile.Length > 3 ? teile[3] : "");
                        Console.WriteLine("{0}: {1}", teile[1], teile[2]);
                    }
                    catch (ArgumentException ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            return 0;
        }
    }
}
