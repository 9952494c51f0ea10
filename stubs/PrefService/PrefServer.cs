// スタブ：業者の都道府県付与サービス（http://prefecture-service.example/service/B_0057.php）の代わり。
// この機械には実サービスもネットワークも無いため、ListToolBase.DownloadTodohuken / GetJSON が
// http_proxy 経由で送ってくるリクエストを HttpListener（http://*:PORT/）で受けて答える。
//   POST …/B_0057.php ：Accept が false なら "0"（ライセンス認証失敗）、true なら todohuken.tsv から作った
//                        JSON 配列 [{"huyo_key":"…","todohuken":"…"}, …]
//   それ以外（ライセンスサーバの B_0009.php / B_0010.php など）：404
// Accept はテストが自プロセス内で設定するだけ（既定 false。外からは変えられない）。
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Stubs.PrefService
{
    /// <summary>都道府県付与サービスのスタンドイン</summary>
    public sealed class PrefServer : IDisposable
    {
        public const string TsvFileName = "todohuken.tsv";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _tsvPath;

        /// <summary>port に 0 を渡すと空いているポートを使う（Port で分かる）。</summary>
        /// <param name="tsvPath">null なら、このアセンブリと同じフォルダの todohuken.tsv</param>
        public PrefServer(int port, string tsvPath)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            _tsvPath = tsvPath ?? Path.Combine(Path.GetDirectoryName(typeof(PrefServer).Assembly.Location), TsvFileName);
        }

        /// <summary>true のとき B_0057 に都道府県付与データを返す。false（既定）なら "0"。</summary>
        public bool Accept { get; set; }

        /// <summary>待ち受けているポート</summary>
        public int Port { get; private set; }

        public void Start()
        {
            _listener.Prefixes.Add("http://*:" + Port + "/");
            _listener.Start();
            _listener.BeginGetContext(OnRequest, null);
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void OnRequest(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(ar);
                _listener.BeginGetContext(OnRequest, null);
            }
            catch (ObjectDisposedException) { return; }   // Dispose()
            catch (HttpListenerException) { return; }

            HttpListenerRequest request = context.Request;
            string body = "not found";
            if (request.HttpMethod == "POST" && request.Url.AbsolutePath.EndsWith("/B_0057.php", StringComparison.Ordinal))
            {
                body = Accept ? ToJson(_tsvPath) : "0";
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>todohuken.tsv（UTF-8、huyo_key TAB todohuken、# で始まる行は飛ばす）を [{"huyo_key":"…","todohuken":"…"}, …] にする</summary>
        private static string ToJson(string path)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string[] f = line.Split('\t');
                if (line.StartsWith("#") || f.Length < 2) continue;
                rows.Add(new Dictionary<string, string> { { "huyo_key", f[0] }, { "todohuken", f[1] } });
            }
            DataContractJsonSerializerSettings settings = new DataContractJsonSerializerSettings();
            settings.UseSimpleDictionaryFormat = true;
            using (MemoryStream stream = new MemoryStream())
            {
                new DataContractJsonSerializer(rows.GetType(), settings).WriteObject(stream, rows);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
