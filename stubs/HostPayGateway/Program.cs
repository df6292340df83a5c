// Stand-in for the HostPay web API: starts the gateway on loopback at the given port (8790 when
// none is given), with the EBT balances in balances.txt beside the program, and serves until it
// is stopped.
using System;
using System.IO;
using System.Threading;

namespace HostPayGateway
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 8790;
            var gateway = new Gateway(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "balances.txt"));
            gateway.Start();
            Console.WriteLine("HostPay gateway listening at " + gateway.Address);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
