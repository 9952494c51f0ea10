/*
 * Builds one CSV or TSV line from fields added with AddColumn. GetLine joins them with the
 * separator and quotes any field that needs it. Clear empties the list so the same writer can
 * build the next line.
 */
using System.Collections.Generic;
using System.Text;

namespace Renraro.Common
{
    /// <summary>CSV・TSVの1行を作るクラス（区切り文字・「"」・改行を含む項目は「"」で囲む）</summary>
    public class CSVWriter
    {
        private List<string> _columns = new List<string>();
        private string _separator;

        /// <summary>コンストラクタ（CSV）</summary>
        public CSVWriter()
            : this("CSV")
        {
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="fileType">"CSV"または"TSV"</param>
        public CSVWriter(string fileType)
        {
            _separator = StringUtil.NullToKara(fileType).ToUpper() == "TSV" ? "\t" : ",";
        }

        /// <summary>項目を追加する</summary>
        /// <param name="value">値</param>
        public void AddColumn(string value)
        {
            // Null is stored as an empty string, so GetLine never sees null.
            _columns.Add(StringUtil.NullToKara(value));
        }

        /// <summary>項目をクリアする</summary>
        public void Clear()
        {
            _columns.Clear();
        }

        /// <summary>1行の文字列を取得する</summary>
        /// <returns>改行を含まない1行</returns>
        public string GetLine()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < _columns.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(_separator);
                }
                string value = _columns[i];
                // Only the active separator triggers quoting, so in TSV a comma stays bare.
                // Example: say "hi" becomes "say ""hi""".
                if (value.Contains(_separator) || value.Contains("\"") || value.Contains("\r") || value.Contains("\n"))
                {
                    value = "\"" + value.Replace("\"", "\"\"") + "\"";
                }
                sb.Append(value);
            }
            return sb.ToString();
        }
    }
}
