// Stand-in for the Fenrodex gift card service: starts the gateway on loopback at the given port
// (8791 when none is given), with the merchant token and the gift cards in balances.txt beside
// the program, and serves until it is stopped.
using System;
using System.IO;
using System.Threading;

namespace FenrodexGateway
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 8791;
            var gateway = new Gateway(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "balances.txt"));
            gateway.Start();
            Console.WriteLine("Fenrodex gift card gateway listening at " + gateway.Address);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
