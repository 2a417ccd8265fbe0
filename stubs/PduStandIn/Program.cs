// Stand-in for the PDU: starts the HTTPS JSON-RPC server on 127.0.0.1 and runs until stopped.
// Usage: dotnet run --project stubs/PduStandIn -- <port> <username> <password>
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;

namespace PduStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            WebApplication app = PduServer.Start(int.Parse(args[0]), args[1], args[2]);
            Console.WriteLine("PDU stand-in listening on " + app.Urls.First());
            app.WaitForShutdown();
        }
    }
}
