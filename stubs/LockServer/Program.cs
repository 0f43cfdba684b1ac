// Stand-in for the lock server of Pin.IPServer: hosts LockService with BasicHttpBinding on
// http://127.0.0.1:<port>/LockServer (IIpServer) and /Monitoring (IIpServerMonitoring).
namespace LockServer
{
    using System;
    using System.ServiceModel;
    using LockServerContracts;
    using LockServerProxies;

    public static class Program
    {
        public static IDisposable Starten(LockService service, int port)
        {
            ServiceHost host = new ServiceHost(service, new Uri("http://127.0.0.1:" + port + "/"));
            host.AddServiceEndpoint(typeof(IIpServer), new BasicHttpBinding(), "LockServer");
            host.AddServiceEndpoint(typeof(IIpServerMonitoring), new BasicHttpBinding(), "Monitoring");
            host.Open();
            return host;
        }

        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("Aufruf: LockServer.exe <port>");
                return 1;
            }
            Starten(new LockService(), port);
            Console.WriteLine("Lock-Server an http://127.0.0.1:{0}/LockServer - Ende mit Strg+C", port);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }
    }
}
