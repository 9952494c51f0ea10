// スタブ：Microsoft Jet OLE DB 4.0 の代わり。この環境には Jet が無いため、.mdb を SQLite のファイルとして開く。
using System.Text;

namespace Stubs.JetOleDb
{
    /// <summary>
    /// プログラムが送る Jet の SQL を SQLite の SQL に直す。
    /// ・DELETE * FROM x → DELETE FROM x
    /// ・IsNull(x) → ((x) IS NULL)
    /// ・VAL(x) → CAST((x) AS REAL)（先頭の数字の部分の数値。数字で始まらなければ 0）
    /// ・"文字列"（Jet の文字列リテラル）→ '文字列'
    /// ・true / false → 1 / 0
    /// IIf(a, b, c) は SQLite の iif() がそのまま受ける。'…' の文字列と [名前] は中を変えずにそのまま渡す。
    /// </summary>
    public static class JetSql
    {
        public static string Translate(string sql)
        {
            if (sql == null)
            {
                return null;
            }

            StringBuilder sb = new StringBuilder(sql.Length + 16);
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    int end = EndOfQuoted(sql, i);
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == '"')
                {
                    i = AppendJetString(sql, i, sb);
                }
                else if (c == '[')
                {
                    int end = sql.IndexOf(']', i);
                    end = end < 0 ? sql.Length : end + 1;
                    sb.Append(sql, i, end - i);
                    i = end;
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int end = i;
                    while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '_'))
                    {
                        end++;
                    }
                    string word = sql.Substring(i, end - i);
                    i = AppendWord(sql, end, word, sb);
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            return sb.ToString();
        }

        /// <summary>語を1つ出す。続く部分も読んだときは、その後ろの位置を返す</summary>
        private static int AppendWord(string sql, int i, string word, StringBuilder sb)
        {
            string upper = word.ToUpperInvariant();
            switch (upper)
            {
                // Jet gives True as -1, but this stub writes 1, so the program sees boolean values
                // that differ from Jet's.
                case "TRUE":
                    sb.Append('1');
                    return i;
                case "FALSE":
                    sb.Append('0');
                    return i;
                case "DELETE":
                    sb.Append(word);
                    int star = SkipSpaces(sql, i);
                    return star < sql.Length && sql[star] == '*' ? star + 1 : i;
                case "ISNULL":
                case "VAL":
                    int open = SkipSpaces(sql, i);
                    int close = open < sql.Length && sql[open] == '(' ? FindClose(sql, open) : -1;
                    if (close < 0)
                    {
                        sb.Append(word);
                        return i;
                    }
                    string arg = Translate(sql.Substring(open + 1, close - open - 1));
                    // Jet's IsNull gives -1 when the value is null, but IS NULL here gives 1.
                    // Jet's Val also skips spaces between the digits, for example "1 2" gives 12,
                    // while this CAST stops at the space and gives 1.
                    sb.Append(upper == "ISNULL" ? "((" + arg + ") IS NULL)" : "CAST((" + arg + ") AS REAL)");
                    return close + 1;
                default:
                    sb.Append(word);
                    return i;
            }
        }

        private static int SkipSpaces(string sql, int i)
        {
            while (i < sql.Length && char.IsWhiteSpace(sql[i]))
            {
                i++;
            }
            return i;
        }

        /// <summary>'…'（'' は中の '）の終わりの次の位置</summary>
        private static int EndOfQuoted(string sql, int start)
        {
            int close = ClosingQuote(sql, start);
            return close < 0 ? sql.Length : close + 1;
        }

        /// <summary>start の引用符を閉じる引用符の位置（2つ続きは中の文字）。閉じていなければ -1</summary>
        private static int ClosingQuote(string sql, int start)
        {
            char quote = sql[start];
            int i = start + 1;
            while (i < sql.Length)
            {
                if (sql[i] == quote)
                {
                    if (i + 1 < sql.Length && sql[i + 1] == quote)
                    {
                        i += 2;
                        continue;
                    }
                    return i;
                }
                i++;
            }
            return -1;
        }

        /// <summary>"…"（"" は中の "）を '…' にして出し、その次の位置を返す</summary>
        private static int AppendJetString(string sql, int start, StringBuilder sb)
        {
            int close = ClosingQuote(sql, start);
            int contentEnd = close < 0 ? sql.Length : close;
            string content = sql.Substring(start + 1, contentEnd - start - 1).Replace("\"\"", "\"");
            sb.Append('\'').Append(content.Replace("'", "''")).Append('\'');
            return close < 0 ? sql.Length : close + 1;
        }

        /// <summary>open の位置の ( に対応する ) の位置（文字列・[名前] の中は数えない）。無ければ -1</summary>
        private static int FindClose(string sql, int open)
        {
            int depth = 0;
            int i = open;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    i = EndOfQuoted(sql, i);
                    continue;
                }
                if (c == '[')
                {
                    int end = sql.IndexOf(']', i);
                    if (end < 0)
                    {
                        return -1;
                    }
                    i = end + 1;
                    continue;
                }
                if (c == '(')
                {
                    depth++;
                }
                else if (c == ')')
                {
                    depth--;
                    if (depth == 0)
                    {
                        return i;
                    }
                }
                i++;
            }
            return -1;
        }
    }
}
