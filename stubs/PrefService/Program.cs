// スタブ：都道府県付与サービス（B_0057）のスタンドインを単独プロセスとして起動する入口（PrefService.exe PORT）。
// この機械には実サービスが無いため、http_proxy=http://127.0.0.1:PORT で本体の通信をここへ向ける。
// 単独起動では Accept は常に false（B_0057 は "0"、他は 404）。データを返させたいテストは
// PrefServer を自プロセス内で起動して Accept = true にする。
using System;
using System.Threading;

namespace Stubs.PrefService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            PrefServer server = new PrefServer(int.Parse(args[0]), null);
            server.Start();
            Console.WriteLine("PrefService listening on port " + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
