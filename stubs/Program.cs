// Stand-in for the carriers' servers (SF, EMS, JD Daojia and the tracking services); no part of the library.
using System;
using System.Threading;

namespace Stubs
{
    class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            StubServer server = new StubServer(port);
            server.Start();
            Console.WriteLine("stand-in listening on http://*:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
