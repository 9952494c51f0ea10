/*
 * Converts dates to and from text with the invariant culture. DateTime.MinValue is returned when
 * text cannot be parsed.
 */
using System;
using System.Globalization;

namespace Renraro.Common
{
    /// <summary>日付の共通関数用クラス</summary>
    public static class DateUtil
    {
        /// <summary>日時の書式</summary>
        private const string FORMAT_DATE_TIME = "yyyy/MM/dd HH:mm:ss";

        /// <summary>日時を文字列にする</summary>
        /// <param name="date">日時</param>
        /// <returns>yyyy/MM/dd HH:mm:ss</returns>
        public static string FormatDateTime(DateTime date)
        {
            // The invariant culture keeps "/" and ":" literal regardless of the user's regional
            // settings.
            return date.ToString(FORMAT_DATE_TIME, CultureInfo.InvariantCulture);
        }

        /// <summary>文字列を日付にする（変換できない場合は最小値）</summary>
        /// <param name="str">文字列</param>
        /// <returns>日付</returns>
        public static DateTime ParseDate(string str)
        {
            DateTime ret;
            if (DateTime.TryParse(str, CultureInfo.InvariantCulture, DateTimeStyles.None, out ret))
            {
                return ret;
            }
            // Null, empty or unparseable text all end here, so callers compare against this
            // minimum instead of catching errors.
            return Constant.DATE_TIME_MIN_VALUE;
        }
    }
}
