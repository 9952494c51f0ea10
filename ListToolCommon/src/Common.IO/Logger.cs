/*
 * Appends a timestamped message and the exception text to a log file in the temporary folder,
 * opening and closing the file on each call.
 */
using System;
using System.IO;

namespace Common.IO
{
    /// <summary>ログ出力クラス（一時フォルダの ListooL.log に追記）</summary>
    public static class Logger
    {
        /// <summary>ログファイルのパス</summary>
        public static readonly string LOG_FILE = Path.Combine(Path.GetTempPath(), "ListooL.log");

        /// <summary>メッセージと例外を書き込む</summary>
        /// <param name="message">メッセージ</param>
        /// <param name="e">例外</param>
        public static void Write(string message, Exception e)
        {
            // The exception is written with its ToString, so its type, message and stack trace
            // follow the message line; a null exception adds only an empty line.
            File.AppendAllText(LOG_FILE, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + message + Environment.NewLine + e + Environment.NewLine);
        }
    }
}
