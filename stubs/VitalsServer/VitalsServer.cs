// Stand-in for the remote server that receives the vitals: it takes the readings that SendService
// posts as JSON, keeps them and prints one line per reading.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;

namespace VitalsServer
{
    public static class VitalsServer
    {
        public static readonly List<string> Received = new List<string>();

        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://localhost:5080/";
            var listening = Listen(prefix);
            Console.WriteLine($"Listening on {prefix}");
            listening.Wait();
        }

        public static async Task Listen(string prefix)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            while (true)
            {
                var context = await listener.GetContextAsync();
                using (var readings = await JsonDocument.ParseAsync(context.Request.InputStream))
                {
                    foreach (var reading in readings.RootElement.EnumerateArray())
                    {
                        var line = $"{reading.GetProperty("Name")} {reading.GetProperty("Date")}: {reading.GetProperty("Sys")}/{reading.GetProperty("Dia")}, pulse {reading.GetProperty("Pulse")}";
                        lock (Received)
                        {
                            Received.Add(line);
                        }
                        Console.WriteLine(line);
                    }
                }
                context.Response.Close();
            }
        }
    }
}
