/*
 * Provides string helpers that treat null and DBNull the same as an empty string. IsKara is the
 * basic emptiness test, and NullToKara, KaraTo, ParseBool, FormatDb, GetGaijiOnly, RemoveSpace and
 * ToHankakuNo build on it. The kanji-numeral helpers share KAN_SUJI, where each character's index
 * is its digit value.
 */
using System;
using System.Text;

namespace Renraro.Common
{
    /// <summary>文字列の共通関数用クラス</summary>
    public static class StringUtil
    {
        /// <summary>漢数字</summary>
        private const string KAN_SUJI = "〇一二三四五六七八九";

        /// <summary>値が空（null、DBNull、空文字）かどうか</summary>
        /// <param name="value">値</param>
        /// <returns>空ならtrue</returns>
        public static bool IsKara(object value)
        {
            // Whitespace such as " " is not empty; any object whose ToString returns "" is.
            return value == null || value == DBNull.Value || value.ToString() == "";
        }

        /// <summary>null、DBNullを空文字にする</summary>
        /// <param name="value">値</param>
        /// <returns>文字列</returns>
        public static string NullToKara(object value)
        {
            return KaraTo(value, "");
        }

        /// <summary>空の場合は既定値にする</summary>
        /// <param name="value">値</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns>文字列</returns>
        public static string KaraTo(object value, string defaultValue)
        {
            if (IsKara(value))
            {
                return defaultValue;
            }
            // Non-string values pass through ToString, so numbers are formatted by the current
            // culture.
            return value.ToString();
        }

        /// <summary>真偽値に変換する（true、"1"、"true"が真）</summary>
        /// <param name="value">値</param>
        /// <returns>真偽値</returns>
        public static bool ParseBool(object value)
        {
            if (value is bool)
            {
                return (bool)value;
            }
            // Every other value, such as "yes", "2" or null, is false.
            string s = NullToKara(value).Trim();
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>真偽値を保存用の文字列にする</summary>
        /// <param name="value">真偽値</param>
        /// <returns>"1"または"0"</returns>
        public static string BoolToString(bool value)
        {
            return value ? "1" : "0";
        }

        /// <summary>DBに渡す値にする（空はDBNull）</summary>
        /// <param name="value">値</param>
        /// <returns>DBの値</returns>
        public static object FormatDb(object value)
        {
            if (IsKara(value))
            {
                return DBNull.Value;
            }
            // Non-empty values are sent in their string form, not their original type.
            return value.ToString();
        }

        /// <summary>外字（私用領域の文字）のみを取り出す</summary>
        /// <param name="str">文字列</param>
        /// <returns>外字のみの文字列</returns>
        public static string GetGaijiOnly(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in NullToKara(str))
            {
                // Keeps only the BMP Private Use Area U+E000–U+F8FF; private-use characters in the
                // supplementary planes are surrogate pairs and are dropped.
                if ('\uE000' <= c && c <= '\uF8FF')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>漢数字かどうか</summary>
        /// <param name="c">文字</param>
        /// <returns>漢数字ならtrue</returns>
        public static bool IsKanSuji(char c)
        {
            // Only 十, 百 and 千 count as unit characters; 万 is not recognized.
            return KAN_SUJI.IndexOf(c) >= 0 || c == '十' || c == '百' || c == '千';
        }

        /// <summary>漢数字を数字の文字列にする（二十三→23、一〇→10）</summary>
        /// <param name="kanSuji">漢数字</param>
        /// <returns>数字の文字列</returns>
        public static string KanSujiToNumber(string kanSuji)
        {
            // total holds finished unit groups, and digits holds the positional digits still
            // pending.
            int total = 0;
            int digits = 0;
            foreach (char c in kanSuji)
            {
                int n = KAN_SUJI.IndexOf(c);
                if (n >= 0)
                {
                    // Consecutive digits read positionally: 一〇 gives 10 and 二〇二 gives 202.
                    digits = digits * 10 + n;
                    continue;
                }
                int unit = c == '十' ? 10 : c == '百' ? 100 : c == '千' ? 1000 : 0;
                if (unit == 0)
                {
                    // Any other character, including 万, is skipped silently.
                    continue;
                }
                // A unit with no digit before it counts as one. For 百二十三, 百 sets total to 100, 二
                // sets digits to 2, 十 raises total to 120, and 三 leaves 3, giving 123.
                total += (digits == 0 ? 1 : digits) * unit;
                digits = 0;
            }
            // Empty input gives "0"; null input throws, because foreach reads it without a null
            // check.
            return (total + digits).ToString();
        }

        /// <summary>半角・全角スペースを削除する</summary>
        /// <param name="str">文字列</param>
        /// <returns>スペースを除いた文字列</returns>
        public static string RemoveSpace(string str)
        {
            // Removes only U+0020 and U+3000, so tabs and other whitespace remain.
            return NullToKara(str).Replace(" ", "").Replace("\u3000", "");
        }

        /// <summary>指定位置の1箇所だけを置換する</summary>
        /// <param name="str">文字列</param>
        /// <param name="from">置換前</param>
        /// <param name="to">置換後</param>
        /// <param name="index">置換前の文字列の位置</param>
        /// <returns>置換後の文字列</returns>
        public static string ReplaceOne(string str, string from, string to, int index)
        {
            // Does not check that from actually sits at index; it replaces from.Length characters
            // there whatever they are. ReplaceOne("a-b-c", "-", "+", 3) gives "a-b+c", and an
            // out-of-range index throws.
            return str.Substring(0, index) + to + str.Substring(index + from.Length);
        }

        /// <summary>全角数字を半角数字にする</summary>
        /// <param name="str">文字列</param>
        /// <returns>変換後の文字列</returns>
        public static string ToHankakuNo(string str)
        {
            StringBuilder sb = new StringBuilder(NullToKara(str));
            for (int i = 0; i < sb.Length; i++)
            {
                if ('０' <= sb[i] && sb[i] <= '９')
                {
                    // Full-width digits U+FF10–U+FF19 are contiguous, so subtracting '０' gives the
                    // digit ('５' becomes '5'); other full-width characters are left unchanged.
                    sb[i] = (char)('0' + (sb[i] - '０'));
                }
            }
            return sb.ToString();
        }
    }
}
