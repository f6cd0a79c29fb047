// Stand-in for the application server (console program): SimServer.exe [ip] [port] [seed.json]
// defaults 127.0.0.1 7702 and seed.json beside the program.
using System;
using System.IO;
using System.Threading;

namespace SimServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string ip = args.Length > 0 ? args[0] : "127.0.0.1";
            int port = args.Length > 1 ? int.Parse(args[1]) : 7702;
            string seed = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            Servidor.Start(ip, port, seed);
            Console.WriteLine("SIM server at tcp://" + ip + ":" + port + "/SIM (" + Servidor.Datos.Filas.Count + " records from " + seed + ")");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
