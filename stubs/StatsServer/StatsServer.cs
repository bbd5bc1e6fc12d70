// Stands in for the stats server that receives the game's session reports, which these machines lack.
// It listens on the address of the game's setting (src/Content/stats.txt, or the file given as the
// argument), which points at this machine, and prints each report it receives.
using System;
using System.IO;
using System.Net;

namespace StatsServer
{
    static class StatsServer
    {
        static void Main(string[] args)
        {
            string setting = args.Length > 0 ? args[0] : "src/Content/stats.txt";
            string address = File.ReadAllText(setting).Trim();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            Console.WriteLine("Listening on " + address);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                using (StreamReader reader = new StreamReader(context.Request.InputStream))
                {
                    Console.WriteLine("Report: " + reader.ReadToEnd());
                }
                context.Response.Close();
            }
        }
    }
}
