/*
 * Probes files for read and write access, guesses their text encoding, and deletes them with
 * retries. HanbetuEncoding calls CheckReadable first, reads the whole file, then tries in order
 * the UTF-8 BOM, strict UTF-8 decoding and a Shift_JIS byte-pattern check, returning the first
 * match or "". CheckUTF8Bom does its own readability check before opening the file. The probe
 * methods turn I/O errors into false instead of throwing.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace Renraro.Common
{
    /// <summary>ファイルの共通関数用クラス</summary>
    public static class FileUtil
    {
        /// <summary>ファイルを読み込めるかどうか</summary>
        /// <param name="path">ファイルのパス</param>
        /// <returns>読み込めればtrue</returns>
        public static bool CheckReadable(string path)
        {
            try
            {
                // FileShare.ReadWrite lets the probe succeed even while another process has the
                // file open for writing, and the stream is closed as soon as it opens.
                using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    return true;
                }
            }
            catch (Exception)
            {
                // A missing file, a denied permission, a bad path or a sharing lock all count as
                // unreadable.
                return false;
            }
        }

        /// <summary>ファイルに書き込めるかどうか（既存ファイルの内容は変えない）</summary>
        /// <param name="path">ファイルのパス</param>
        /// <returns>書き込めればtrue</returns>
        public static bool CheckWritable(string path)
        {
            // Existence must be recorded before opening, because OpenOrCreate creates the file and
            // it would then look as if it had already been there.
            bool exists = File.Exists(path);
            try
            {
                // Opening for write without writing anything leaves existing contents untouched,
                // since OpenOrCreate does not truncate.
                using (File.Open(path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                {
                }
                if (!exists)
                {
                    // Removes the empty file that the probe itself created, so checking a new path
                    // leaves nothing behind.
                    File.Delete(path);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>ファイルの文字コードを判別する</summary>
        /// <param name="path">ファイルのパス</param>
        /// <returns>"UTF-8"、"Shift_JIS"、判別できない（読めない）場合は""</returns>
        public static string HanbetuEncoding(string path)
        {
            if (!CheckReadable(path))
            {
                return "";
            }
            byte[] bytes = File.ReadAllBytes(path);
            // Order matters: any ASCII-only or empty file decodes as UTF-8, so it is reported as
            // "UTF-8" before the Shift_JIS check is reached.
            if (CheckUTF8Bom(path) || CanDecodeUtf8(bytes))
            {
                return "UTF-8";
            }
            if (IsShiftJis(bytes))
            {
                return "Shift_JIS";
            }
            // Reached only when the bytes are neither valid UTF-8 nor a well-formed Shift_JIS
            // sequence.
            return "";
        }

        /// <summary>Shift_JISのバイト並びとして正しいかどうか</summary>
        private static bool IsShiftJis(byte[] bytes)
        {
            for (int i = 0; i < bytes.Length; i++)
            {
                byte b = bytes[i];
                // Single-byte characters are the ASCII range and the half-width katakana range
                // 0xA1–0xDF.
                if (b <= 0x7F || (0xA1 <= b && b <= 0xDF))
                {
                    continue;
                }
                bool lead = (0x81 <= b && b <= 0x9F) || (0xE0 <= b && b <= 0xFC);
                // A lead byte needs a trail byte in 0x40–0xFC other than 0x7F, and a lead byte in
                // last position fails; for example 0x82 0xA0 passes while 0x82 0x20 fails.
                if (!lead || i + 1 >= bytes.Length || bytes[i + 1] < 0x40 || bytes[i + 1] == 0x7F || bytes[i + 1] > 0xFC)
                {
                    return false;
                }
                // Skips the trail byte that was just checked.
                i++;
            }
            return true;
        }

        /// <summary>UTF-8としてエラーなしでデコードできるかどうか</summary>
        private static bool CanDecodeUtf8(byte[] bytes)
        {
            try
            {
                // throwOnInvalidBytes = true makes invalid sequences throw instead of silently
                // becoming U+FFFD.
                new UTF8Encoding(false, true).GetString(bytes);
                return true;
            }
            catch (DecoderFallbackException)
            {
                return false;
            }
        }

        /// <summary>UTF-8のBOMがあるかどうか</summary>
        /// <param name="path">ファイルのパス</param>
        /// <returns>BOMがあればtrue（読めない場合はfalse）</returns>
        public static bool CheckUTF8Bom(string path)
        {
            byte[] bom = new byte[3];
            if (!CheckReadable(path))
            {
                return false;
            }
            using (FileStream fs = File.OpenRead(path))
            {
                // A file shorter than 3 bytes reads fewer than 3 bytes and returns false.
                return fs.Read(bom, 0, 3) == 3 && bom[0] == 0xEF && bom[1] == 0xBB && bom[2] == 0xBF;
            }
        }

        /// <summary>ファイルを削除する（使用中の場合はしばらく待つ）</summary>
        /// <param name="path">ファイルのパス</param>
        /// <returns>ファイルが無くなればtrue</returns>
        public static bool WaitDelete(string path)
        {
            // Up to 10 attempts, sleeping 500 ms after each IOException, so it waits at most about
            // 5 seconds before giving up.
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    // File.Delete does not throw for a file that is already gone, so a missing
                    // path returns true.
                    File.Delete(path);
                    return true;
                }
                catch (IOException)
                {
                    // An IOException is treated as the file being in use, so the loop waits and
                    // tries again.
                    Thread.Sleep(500);
                }
                catch (UnauthorizedAccessException)
                {
                    // A permission denial does not clear by waiting, so it stops at once; other
                    // exception types propagate to the caller.
                    return false;
                }
            }
            return false;
        }
    }
}
