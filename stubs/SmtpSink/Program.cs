// Stand-in for a mail server: "SmtpSink.exe <port> <folder>" takes mail over SMTP on
// 127.0.0.1:<port> until it is stopped and keeps each message as a file in the folder.
using System;
using System.Threading;

namespace SmtpSink
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: SmtpSink.exe <port> <folder>");
                return 2;
            }

            var sink = Sink.Start(port, args[1]);
            Console.WriteLine("SMTP sink at 127.0.0.1:" + sink.Port + ", keeping each message in " + args[1]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
