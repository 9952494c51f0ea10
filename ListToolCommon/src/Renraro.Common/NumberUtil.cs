/*
 * Converts any value to an int and returns 0 whenever the conversion fails.
 */
using System;
using System.Globalization;

namespace Renraro.Common
{
    /// <summary>数値の共通関数用クラス</summary>
    public static class NumberUtil
    {
        /// <summary>整数に変換する（変換できない場合は0）</summary>
        /// <param name="value">値</param>
        /// <returns>整数</returns>
        public static int ParseInt(object value)
        {
            // Non-string convertibles use Convert.ToInt32, which rounds doubles to even (2.5 gives
            // 2); overflow or an invalid cast gives 0.
            if (value is IConvertible && !(value is string))
            {
                try
                {
                    return Convert.ToInt32(value, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            int ret;
            // Other values are trimmed and parsed as plain integers, so "1,000" or "12.5" leave
            // ret at 0.
            int.TryParse(StringUtil.NullToKara(value).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out ret);
            return ret;
        }
    }
}
