// Stand-in for the RCM PIN pad service: starts the pad on loopback at the given port (8181 when
// none is given), with the card given after the port ("number MMYY name") as the card the customer
// presents, and serves until it is stopped.
using System;
using System.Linq;
using System.Threading;

namespace RcmService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 8181;
            var card = args.Length > 1 ? string.Join(" ", args.Skip(1)) : null;
            var pad = new PinPad(port, card);
            pad.Start();
            Console.WriteLine("PIN pad service listening at " + pad.Address + (card == null ? ", no card presented" : ", card " + card));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
