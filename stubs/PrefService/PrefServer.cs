// スタブ：業者の都道府県付与サービス（http://prefecture-service.example/service/B_0057.php）の代わり。
// この機械には実サービスもネットワークも無いため、ListToolBase.DownloadTodohuken / GetJSON が
// http_proxy 経由で送ってくるリクエストを 127.0.0.1 で受けて答える最小の HTTP/1.1 サーバ。
//   POST …/B_0057.php ：Accept が false なら "0"（ライセンス認証失敗）、true なら todohuken.tsv から作った
//                        JSON 配列 [{"huyo_key":"…","todohuken":"…"}, …]
//   それ以外（ライセンスサーバの B_0009.php / B_0010.php など）：404
// Accept はテストが自プロセス内で設定するだけ（既定 false。外からは変えられない）。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.PrefService
{
    /// <summary>都道府県付与サービスのスタンドイン。1接続1リクエスト、Connection: close。</summary>
    public sealed class PrefServer : IDisposable
    {
        public const int DefaultPort = 8057;
        public const string TsvFileName = "todohuken.tsv";

        private const int MaxHeaderBytes = 64 * 1024;
        private const int MaxBodyBytes = 16 * 1024 * 1024;
        private const int IoTimeoutMs = 30000;

        private static readonly UTF8Encoding Utf8 = new UTF8Encoding(false);

        private readonly int _requestedPort;
        private readonly string _tsvPath;
        private volatile bool _accept;
        private TcpListener _listener;
        private Thread _acceptThread;

        /// <summary>port に 0 を渡すと空いているポートを使う（Start 後に Port で分かる）。</summary>
        public PrefServer(int port) : this(port, null) { }

        /// <param name="tsvPath">null なら、このアセンブリと同じフォルダの todohuken.tsv</param>
        public PrefServer(int port, string tsvPath)
        {
            if (port < 0 || port > 65535) throw new ArgumentOutOfRangeException("port");
            _requestedPort = port;
            _tsvPath = tsvPath ?? Path.Combine(
                Path.GetDirectoryName(typeof(PrefServer).Assembly.Location) ?? ".", TsvFileName);
        }

        /// <summary>true のとき B_0057 に都道府県付与データを返す。false（既定）なら "0"。</summary>
        public bool Accept
        {
            get { return _accept; }
            set { _accept = value; }
        }

        /// <summary>実際に待ち受けているポート（Start 前は指定値）</summary>
        public int Port { get; private set; }

        /// <summary>リクエストごとの1行ログの出力先（null なら出さない）</summary>
        public TextWriter Log { get; set; }

        public void Start()
        {
            if (_listener != null) throw new InvalidOperationException("already started");
            TcpListener listener = new TcpListener(IPAddress.Loopback, _requestedPort);
            listener.Start();
            _listener = listener;
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            _acceptThread = new Thread(() => AcceptLoop(listener));
            _acceptThread.IsBackground = true;
            _acceptThread.Name = "PrefServer accept";
            _acceptThread.Start();
        }

        public void Stop()
        {
            TcpListener listener = _listener;
            if (listener == null) return;
            _listener = null;
            listener.Stop();
            if (_acceptThread != null)
            {
                _acceptThread.Join(5000);
                _acceptThread = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void AcceptLoop(TcpListener listener)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException) { return; }        // Stop()
                catch (ObjectDisposedException) { return; }
                catch (InvalidOperationException) { return; }
                ThreadPool.QueueUserWorkItem(_ => HandleClient(client));
            }
        }

        private void HandleClient(TcpClient client)
        {
            try
            {
                using (client)
                {
                    client.ReceiveTimeout = IoTimeoutMs;
                    client.SendTimeout = IoTimeoutMs;
                    NetworkStream stream = client.GetStream();
                    Handle(stream);
                    try { client.Client.Shutdown(SocketShutdown.Send); } catch (SocketException) { }
                }
            }
            catch (Exception e)
            {
                WriteLog("connection error: " + e.GetType().Name + ": " + e.Message);
            }
        }

        private void Handle(NetworkStream stream)
        {
            // ヘッダ終端（空行）まで読む
            MemoryStream buf = new MemoryStream();
            byte[] chunk = new byte[8192];
            int headerEnd = -1;
            while (headerEnd < 0)
            {
                int n = stream.Read(chunk, 0, chunk.Length);
                if (n <= 0)
                {
                    return; // 何も送らずに閉じられた
                }
                buf.Write(chunk, 0, n);
                headerEnd = IndexOfHeaderEnd(buf.GetBuffer(), (int)buf.Length);
                if (headerEnd < 0 && buf.Length > MaxHeaderBytes)
                {
                    Respond(stream, 431, "Request Header Fields Too Large", "text/plain", "header too large\n");
                    return;
                }
            }

            byte[] all = buf.ToArray();
            string head = Encoding.ASCII.GetString(all, 0, headerEnd);
            string[] lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
            string[] requestLine = lines[0].Split(' ');
            if (requestLine.Length != 3 || !requestLine[2].StartsWith("HTTP/1.", StringComparison.Ordinal))
            {
                Respond(stream, 400, "Bad Request", "text/plain", "bad request line\n");
                return;
            }
            string method = requestLine[0];
            string path = PathOf(requestLine[1]);

            Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon <= 0) continue;
                headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
            }

            // 本文を Content-Length 分だけ読み切る（読み残すと閉じたときに RST になり応答が届かないことがある）
            string value;
            if (headers.TryGetValue("Transfer-Encoding", out value)
                && value.IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                Respond(stream, 411, "Length Required", "text/plain", "chunked request body not supported\n");
                return;
            }
            long contentLength = 0;
            if (headers.TryGetValue("Content-Length", out value)
                && (!long.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out contentLength)
                    || contentLength > MaxBodyBytes))
            {
                Respond(stream, 400, "Bad Request", "text/plain", "bad Content-Length\n");
                return;
            }
            long have = all.Length - (headerEnd + 4);
            if (have < contentLength && headers.TryGetValue("Expect", out value)
                && string.Equals(value, "100-continue", StringComparison.OrdinalIgnoreCase))
            {
                byte[] cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(cont, 0, cont.Length);
            }
            while (have < contentLength)
            {
                int n = stream.Read(chunk, 0, (int)Math.Min(chunk.Length, contentLength - have));
                if (n <= 0) return;
                have += n;
            }

            if (method == "POST" && path.EndsWith("/B_0057.php", StringComparison.Ordinal))
            {
                if (!_accept)
                {
                    WriteLog(method + " " + path + " -> 200 \"0\" (not accepting)");
                    Respond(stream, 200, "OK", "text/plain", "0");
                }
                else
                {
                    List<KeyValuePair<string, string>> rows = ReadTsv(_tsvPath);
                    WriteLog(method + " " + path + " -> 200 JSON (" + rows.Count + " rows)");
                    Respond(stream, 200, "OK", "application/json", ToJson(rows));
                }
                return;
            }

            WriteLog(method + " " + path + " -> 404");
            Respond(stream, 404, "Not Found", "text/plain", "not found\n");
        }

        /// <summary>"\r\n\r\n" の位置（無ければ -1）</summary>
        private static int IndexOfHeaderEnd(byte[] b, int len)
        {
            for (int i = 0; i + 3 < len; i++)
            {
                if (b[i] == '\r' && b[i + 1] == '\n' && b[i + 2] == '\r' && b[i + 3] == '\n') return i;
            }
            return -1;
        }

        /// <summary>リクエストターゲット（プロキシ経由の絶対URL または /path）からパス部分を取り出す</summary>
        private static string PathOf(string target)
        {
            Uri uri;
            if (!target.StartsWith("/", StringComparison.Ordinal)
                && Uri.TryCreate(target, UriKind.Absolute, out uri))
            {
                return uri.AbsolutePath;
            }
            int q = target.IndexOfAny(new[] { '?', '#' });
            return q >= 0 ? target.Substring(0, q) : target;
        }

        private static void Respond(Stream stream, int status, string reason, string contentType, string body)
        {
            byte[] bodyBytes = Utf8.GetBytes(body);
            string head = "HTTP/1.1 " + status.ToString(CultureInfo.InvariantCulture) + " " + reason + "\r\n"
                + "Content-Type: " + contentType + "; charset=utf-8\r\n"
                + "Content-Length: " + bodyBytes.Length.ToString(CultureInfo.InvariantCulture) + "\r\n"
                + "Connection: close\r\n"
                + "\r\n";
            byte[] headBytes = Encoding.ASCII.GetBytes(head);
            stream.Write(headBytes, 0, headBytes.Length);
            stream.Write(bodyBytes, 0, bodyBytes.Length);
            stream.Flush();
        }

        /// <summary>todohuken.tsv（UTF-8、huyo_key TAB todohuken）を読む。空行と # で始まる行は飛ばす。</summary>
        public static List<KeyValuePair<string, string>> ReadTsv(string path)
        {
            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>();
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.TrimEnd('\r');
                if (line.Length == 0 || line[0] == '#') continue;
                string[] f = line.Split('\t');
                if (f.Length < 2) continue;
                rows.Add(new KeyValuePair<string, string>(f[0], f[1]));
            }
            return rows;
        }

        /// <summary>[{"huyo_key":"…","todohuken":"…"}, …]</summary>
        public static string ToJson(IEnumerable<KeyValuePair<string, string>> rows)
        {
            StringBuilder sb = new StringBuilder("[");
            bool first = true;
            foreach (KeyValuePair<string, string> row in rows)
            {
                if (!first) sb.Append(',');
                first = false;
                sb.Append("{\"huyo_key\":");
                AppendJsonString(sb, row.Key);
                sb.Append(",\"todohuken\":");
                AppendJsonString(sb, row.Value);
                sb.Append('}');
            }
            return sb.Append(']').ToString();
        }

        private static void AppendJsonString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < 0x20 || c == '\u2028' || c == '\u2029')
                            sb.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
                        else
                            sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }

        private void WriteLog(string message)
        {
            TextWriter log = Log;
            if (log == null) return;
            lock (log)
            {
                log.WriteLine(DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + " " + message);
                log.Flush();
            }
        }
    }
}
