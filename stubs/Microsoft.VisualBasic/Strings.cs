// スタブ：Microsoft.VisualBasic.dll の Strings.StrConv（VbStrConv.Wide / VbStrConv.Narrow）の代わり。
// Debian の Mono には Microsoft.VisualBasic.dll が無いため、ListToolBase.PreSub の前処理（全角/半角）が
// 呼ぶこの2つの変換だけを、呼び出し側の必要から自前で実装する（実物の写しではない）。
//   Narrow：全角英数記号(U+FF01–FF5E)→ASCII、全角空白→半角空白、全角カタカナ→半角カタカナ（濁点・半濁点は分離）、
//           。「」、・ー゛゜ → ｡｢｣､･ｰﾞﾟ。ひらがな・漢字などはそのまま。
//   Wide  ：その逆。半角カタカナ＋ﾞ/ﾟ は対応する濁音・半濁音の全角文字があれば1文字にまとめる。
using System;
using System.Collections.Generic;
using System.Text;

namespace Microsoft.VisualBasic
{
    /// <summary>StrConv の変換種別（呼ばれる Wide / Narrow のみ。値は VB と同じフラグ値）</summary>
    public enum VbStrConv
    {
        /// <summary>
        /// Only these two members exist here; the VB enum also has others, such as UpperCase,
        /// LowerCase, Hiragana and Katakana.
        /// </summary>
        Wide = 4,
        Narrow = 8,
    }

    /// <summary>VB の Strings のうち StrConv だけ</summary>
    public static class Strings
    {
        // 半角カナ U+FF61–FF9F（63文字）に順に対応する全角文字
        private const string HalfKana =
            "｡｢｣､･ｦｧｨｩｪｫｬｭｮｯｰｱｲｳｴｵｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾅﾆﾇﾈﾉﾊﾋﾌﾍﾎﾏﾐﾑﾒﾓﾔﾕﾖﾗﾘﾙﾚﾛﾜﾝﾞﾟ";
        private const string FullKana =
            "。「」、・ヲァィゥェォャュョッーアイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワン゛゜";

        // 濁音・半濁音とその清音
        private const string Voiced     = "ガギグゲゴザジズゼゾダヂヅデドバビブベボヴヷヺ";
        private const string VoicedBase = "カキクケコサシスセソタチツテトハヒフヘホウワヲ";
        private const string SemiVoiced     = "パピプペポ";
        private const string SemiVoicedBase = "ハヒフヘホ";

        private const char HalfDakuten = 'ﾞ';
        private const char HalfHandakuten = 'ﾟ';

        private static readonly Dictionary<char, string> ToNarrow = new Dictionary<char, string>();
        private static readonly Dictionary<char, char> ToWide = new Dictionary<char, char>();
        // 半角の清音＋ﾞ/ﾟ → 全角の濁音・半濁音
        private static readonly Dictionary<string, char> ToWideCombined = new Dictionary<string, char>();

        static Strings()
        {
            for (int i = 0; i < HalfKana.Length; i++)
            {
                ToNarrow[FullKana[i]] = HalfKana[i].ToString();
                ToWide[HalfKana[i]] = FullKana[i];
            }
            AddCombined(Voiced, VoicedBase, HalfDakuten);
            AddCombined(SemiVoiced, SemiVoicedBase, HalfHandakuten);
        }

        private static void AddCombined(string combined, string bases, char mark)
        {
            for (int i = 0; i < combined.Length; i++)
            {
                string half = ToNarrow[bases[i]] + mark;
                ToNarrow[combined[i]] = half;
                ToWideCombined[half] = combined[i];
            }
        }

        /// <summary>文字列を全角（Wide）または半角（Narrow）に変換する。localeID は使わない（日本語として扱う）。</summary>
        public static string StrConv(string str, VbStrConv conversion, int localeID)
        {
            // Every other conversion throws ArgumentException here, including ones the VB StrConv
            // performs, such as case changes or Hiragana/Katakana conversion.
            if (conversion != VbStrConv.Wide && conversion != VbStrConv.Narrow)
            {
                throw new ArgumentException("Unsupported conversion: " + (int)conversion, "conversion");
            }
            if (str == null)
            {
                return null;
            }
            return conversion == VbStrConv.Narrow ? Narrow(str) : Wide(str);
        }

        private static string Narrow(string str)
        {
            StringBuilder sb = new StringBuilder(str.Length);
            foreach (char c in str)
            {
                string half;
                if (c >= '\uFF01' && c <= '\uFF5E')
                {
                    sb.Append((char)(c - 0xFEE0));
                }
                else if (c == '\u3000')
                {
                    sb.Append(' ');
                }
                else if (ToNarrow.TryGetValue(c, out half))
                {
                    sb.Append(half);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private static string Wide(string str)
        {
            StringBuilder sb = new StringBuilder(str.Length);
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                char full;
                if (i + 1 < str.Length && (str[i + 1] == HalfDakuten || str[i + 1] == HalfHandakuten)
                    && ToWideCombined.TryGetValue(str.Substring(i, 2), out full))
                {
                    sb.Append(full);
                    i++;
                }
                else if (c >= '\u0021' && c <= '\u007E')
                {
                    sb.Append((char)(c + 0xFEE0));
                }
                else if (c == ' ')
                {
                    sb.Append('\u3000');
                }
                else if (ToWide.TryGetValue(c, out full))
                {
                    sb.Append(full);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
