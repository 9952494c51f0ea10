/*
 * Sends GET and POST requests through HttpWebRequest, using a retry count and a timeout fixed per
 * instance. Get with a query and Post both turn a dictionary into URL-encoded key=value pairs with
 * Encode, and every public call goes through Request. Request retries on WebException until the
 * retries run out, then rethrows the last error. AllowSkip and AllowSkip2 are static classifiers
 * that let callers decide how to treat a caught exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace Renraro.Common
{
    /// <summary>HTTP通信の共通クラス</summary>
    public class HttpUtil
    {
        /// <summary>リトライ回数</summary>
        private int _retry;

        /// <summary>タイムアウト（ミリ秒）</summary>
        private int _timeout;

        /// <summary>コンストラクタ</summary>
        /// <param name="retry">失敗時のリトライ回数</param>
        /// <param name="timeout">タイムアウト（ミリ秒）</param>
        public HttpUtil(int retry, int timeout)
        {
            // Counts extra attempts: with retry = 2, Request tries up to 3 times, and 0 or a
            // negative value means a single attempt.
            _retry = retry;
            // Applied as HttpWebRequest.Timeout to each attempt separately, not to the whole retry
            // sequence.
            _timeout = timeout;
        }

        /// <summary>GETで取得する</summary>
        /// <param name="url">URL</param>
        /// <returns>応答の本文</returns>
        public string Get(string url)
        {
            return Request(url, "GET", null);
        }

        /// <summary>GETで取得する</summary>
        /// <param name="url">URL</param>
        /// <param name="query">クエリパラメータ</param>
        /// <returns>応答の本文</returns>
        public string Get(string url, Dictionary<string, string> query)
        {
            // A "?" is always appended, so an empty dictionary gives "url?", and the url must not
            // already contain a query string.
            return Request(url + "?" + Encode(query), "GET", null);
        }

        /// <summary>POSTで送信する</summary>
        /// <param name="url">URL</param>
        /// <param name="prms">フォームのパラメータ</param>
        /// <returns>応答の本文</returns>
        public string Post(string url, Dictionary<string, string> prms)
        {
            return Request(url, "POST", Encode(prms));
        }

        /// <summary>待って再試行してよい通信エラーかどうか（タイムアウト、接続失敗）</summary>
        /// <param name="e">例外</param>
        /// <returns>再試行してよければtrue</returns>
        public static bool AllowSkip(Exception e)
        {
            WebException we = e as WebException;
            // Any other exception type, including null, gives false.
            return we != null && (we.Status == WebExceptionStatus.Timeout || we.Status == WebExceptionStatus.ConnectFailure);
        }

        /// <summary>基礎になる接続が閉じられた通信エラーかどうか</summary>
        /// <param name="e">例外</param>
        /// <returns>接続が閉じられたエラーならtrue</returns>
        public static bool AllowSkip2(Exception e)
        {
            WebException we = e as WebException;
            return we != null && (we.Status == WebExceptionStatus.ConnectionClosed || we.Status == WebExceptionStatus.KeepAliveFailure || we.Status == WebExceptionStatus.ReceiveFailure);
        }

        /// <summary>
        /// Joins the pairs with "&amp;" and turns a null value into an empty string; {a:"x y",
        /// b:null} becomes "a=x+y&amp;b=" because UrlEncode writes a space as "+".
        /// </summary>
        private static string Encode(Dictionary<string, string> prms)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> p in prms)
            {
                if (sb.Length > 0)
                {
                    sb.Append("&");
                }
                sb.Append(HttpUtility.UrlEncode(p.Key) + "=" + HttpUtility.UrlEncode(StringUtil.NullToKara(p.Value)));
            }
            return sb.ToString();
        }

        private string Request(string url, string method, string body)
        {
            // The loop has no exit condition; it ends only by returning a body or rethrowing.
            for (int i = 0; ; i++)
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = method;
                    request.Timeout = _timeout;
                    if (body != null)
                    {
                        // ContentLength must be the UTF-8 byte count, not the character count, or
                        // multibyte text would be cut off.
                        byte[] data = Encoding.UTF8.GetBytes(body);
                        request.ContentType = "application/x-www-form-urlencoded";
                        request.ContentLength = data.Length;
                        using (Stream stream = request.GetRequestStream())
                        {
                            stream.Write(data, 0, data.Length);
                        }
                    }
                    using (WebResponse response = request.GetResponse())
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        // The body is decoded as UTF-8 whatever charset the response declares.
                        return reader.ReadToEnd();
                    }
                }
                catch (WebException e)
                {
                    // Closing an error response frees its connection before the next attempt.
                    if (e.Response != null)
                    {
                        e.Response.Close();
                    }
                    // Only WebException is retried, with no delay between attempts; other
                    // exceptions leave at once.
                    if (i >= _retry)
                    {
                        throw;
                    }
                }
            }
        }
    }
}
