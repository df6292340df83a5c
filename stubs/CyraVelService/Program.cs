// Stand-in for the CyraVel payment service, a loopback HTTP server: "CyraVelService.exe <port>
// <folder>" serves http://127.0.0.1:<port>/ until it is stopped, keeping what it receives in the
// folder.
using System;
using System.Threading;

namespace CyraVelService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: CyraVelService.exe <port> <folder>");
                return 2;
            }

            var server = new Server(port, args[1]);
            server.Start();
            Console.WriteLine("CyraVel service stand-in at " + server.Address + ", keeping what it receives in " + args[1]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
