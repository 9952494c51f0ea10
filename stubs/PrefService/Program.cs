// スタブ：都道府県付与サービス（B_0057）のスタンドインを単独プロセスとして起動する入口。
// この機械には実サービスが無いため、http_proxy=http://127.0.0.1:PORT で本体の通信をここへ向ける。
// 単独起動では Accept は常に false（B_0057 は "0"、他は 404）。データを返させたいテストは
// PrefServer を自プロセス内で起動して Accept = true にする。
using System;
using System.Globalization;
using System.Net.Sockets;
using System.Threading;

namespace Stubs.PrefService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = PrefServer.DefaultPort;
            if (args.Length > 0 && (!int.TryParse(args[0], NumberStyles.None, CultureInfo.InvariantCulture, out port)
                                    || port < 1 || port > 65535))
            {
                Console.Error.WriteLine("usage: PrefService [PORT]   (default " + PrefServer.DefaultPort + ")");
                return 2;
            }

            PrefServer server = new PrefServer(port);
            server.Log = Console.Out;
            try
            {
                server.Start();
            }
            catch (SocketException e)
            {
                Console.Error.WriteLine("PrefService: cannot listen on 127.0.0.1:" + port + ": " + e.Message);
                return 1;
            }
            Console.WriteLine("PrefService listening on 127.0.0.1:" + server.Port);
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
