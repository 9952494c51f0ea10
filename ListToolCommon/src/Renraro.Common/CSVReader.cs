/*
 * Reads CSV or TSV text one record at a time, splitting fields with a small state machine over
 * single characters. A quote opens a quoted field only as the first character of a field. A
 * doubled quote inside it yields one quote. Separators and line breaks inside quotes are kept as
 * data.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Renraro.Common
{
    /// <summary>CSV・TSVファイルの読み込みクラス（「"」で囲んだ項目の区切り文字・改行・「""」に対応）</summary>
    public class CSVReader
    {
        private TextReader _reader;
        private char _separator;

        /// <summary>コンストラクタ</summary>
        /// <param name="stream">ストリーム</param>
        /// <param name="encoding">文字コード</param>
        /// <param name="fileType">"CSV"または"TSV"</param>
        public CSVReader(Stream stream, Encoding encoding, string fileType)
        {
            _reader = new StreamReader(stream, encoding);
            // Only "TSV", in any letter case, selects tab; null or any other value falls back to
            // comma.
            _separator = StringUtil.NullToKara(fileType).ToUpper() == "TSV" ? '\t' : ',';
        }

        /// <summary>1行読み込む</summary>
        /// <returns>項目の配列（空行は長さ0、終わりはnull）</returns>
        public string[] ReadLine()
        {
            if (_reader.Peek() < 0)
            {
                return null;
            }

            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool inQuote = false;
            bool quoted = false;
            int c;
            while ((c = _reader.Read()) >= 0)
            {
                if (inQuote)
                {
                    if (c != '"')
                    {
                        field.Append((char)c);
                    }
                    else if (_reader.Peek() == '"')
                    {
                        field.Append((char)_reader.Read());
                    }
                    else
                    {
                        inQuote = false;
                    }
                }
                else if (c == '"' && field.Length == 0 && !quoted)
                {
                    inQuote = true;
                    quoted = true;
                }
                else if (c == _separator)
                {
                    fields.Add(field.ToString());
                    field.Length = 0;
                    quoted = false;
                }
                else if (c == '\r' || c == '\n')
                {
                    // CRLF is consumed as one line break so the next call does not see an empty
                    // line.
                    if (c == '\r' && _reader.Peek() == '\n')
                    {
                        _reader.Read();
                    }
                    break;
                }
                else
                {
                    field.Append((char)c);
                }
            }

            // For example, the line a,"b""c", gives ["a", "b\"c", ""]. A blank line gives an empty
            // array, while the line "" gives one empty field because quoted is set.
            if (fields.Count == 0 && field.Length == 0 && !quoted)
            {
                return new string[0];
            }
            fields.Add(field.ToString());
            return fields.ToArray();
        }
    }
}
