// The phone stand-in's program, written for the CyriRel project. Options:
//   --server URL   the ERP server (default: the ERP stand-in, started here on a free loopback port)
//   --data DIR     the app's data folder (default: $CYRIREL_DATA, else ~/.local/share/CyriRel)
// Commands are read from standard input, one a line (see Phone.cs).
using ErpStandIn;
using System;
using Xamarin.Essentials;

namespace CyriRel.Phone
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string server = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--server") server = args[i + 1];
                else if (args[i] == "--data") FileSystem.AppDataDirectory = args[i + 1];
            }
            ErpServer erp = null;
            if (server == null)
            {
                erp = new ErpServer(null, 0, Environment.GetEnvironmentVariable("ERP_DATA"));
                server = erp.Start();
                Console.WriteLine("[host] ERP server stand-in at " + server);
            }
            var phone = new Phone(Console.Out, Console.ReadLine);
            phone.Start(server);
            phone.Show("");
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                Console.WriteLine("> " + line);
                phone.Do(line);
            }
            erp?.Stop();
            return 0;
        }
    }
}
