/*
 * Describes one output column: its name, the input columns that feed it, and flags that pick which
 * conversion fills it. GetInColumnNamesString joins InColumns into a single string: input columns
 * are separated by commas and the names within one input column by plus signs. SetInColumnNames
 * splits a string on commas and builds one InColumn from each piece.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Renraro.Common;

namespace Renraro.ListTool
{
    public class ListToolColumnInfo
    {
        public String OutColumnName = "";
        public List<InColumn> InColumns = new List<InColumn>();

        public bool IsTelNoSitei;
        public bool IsPostCodeSitei;
        public bool IsAddressSitei;
        public bool IsCompanyNameSitei;

        public bool IsCount;
        public bool IsPrefCode;
        public bool IsPrefNameOnly;
        public bool IsPrefNameAll;
        public bool IsPostCode;
        public bool IsAddrSplit1;
        public bool IsAddrSplit2;
        public bool IsAddrSplit3;
        public bool IsAddress;
        public bool IsFileName;
        public bool IsGaiji;
        public bool IsBarcode;

        /// <summary>
        /// Inner names are joined with "+" and groups with ",". For example, InColumns holding
        /// names [A, B] and [C] give "A+B,C". An empty InColumns list gives "".
        /// </summary>
        public String GetInColumnNamesString()
        {
            StringBuilder sb = new StringBuilder();
            int colIndex = 0;
            int namesIndex = 0;

            foreach (InColumn inColumn in this.InColumns)
            {
                if (colIndex > 0)
                {
                    sb.Append(",");
                }

                namesIndex = 0;

                foreach (String name in inColumn.ColumnNames)
                {
                    if (namesIndex > 0)
                    {
                        sb.Append("+");
                    }
                    sb.Append(name);
                    namesIndex++;
                }

                colIndex++;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Appends to the current InColumns rather than replacing them, so a second call adds more
        /// entries. When StringUtil.IsKara holds for the string, the list is left unchanged. Each
        /// comma-separated piece, including an empty one between two commas, becomes its own
        /// InColumn.
        /// </summary>
        public void SetInColumnNames(String columnString)
        {
            if (StringUtil.IsKara(columnString))
            {
                return;
            }

            foreach (String column in columnString.Split(new char[] { ',' }))
            {
                this.InColumns.Add(new InColumn(column));
            }
        }

    }
}
