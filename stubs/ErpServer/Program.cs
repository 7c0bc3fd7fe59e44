// Stand-in for the SYRENIA ERP server, written for the CyriRel project: the console program.
using System;
using System.Threading;

namespace ErpStandIn
{
    // ErpServer [port [data.json]]: port 0 or none picks a free one; the data file (or ERP_DATA) keeps
    // posted invoices and vouchers between runs. The first stdout line is "listening on URL".
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: ErpServer [port] [data.json]");
                return 2;
            }
            string dataPath = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("ERP_DATA");
            var server = new ErpServer(null, port, string.IsNullOrEmpty(dataPath) ? null : dataPath);
            server.Log = Console.Error;
            Console.WriteLine("listening on " + server.Start());

            var done = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => done.Set();
            done.Wait();
            server.Stop();
            return 0;
        }
    }
}
