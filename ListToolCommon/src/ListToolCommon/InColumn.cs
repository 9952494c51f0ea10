/*
 * Splits a column expression on "+" into trimmed names, and ToString joins them back with "+" and
 * no spaces. For example, "A + B" is stored as ["A", "B"] and rebuilt as "A+B".
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Renraro.ListTool
{
    /// <summary>
    /// 動的項目を管理するためのクラス
    /// </summary>
    public class InColumn
    {
        public List<string> ColumnNames = new List<string>();

        public InColumn(string columnString)
        {
            // Split keeps empty parts, so "A++B" or an empty string adds empty names, and a null
            // columnString throws here.
            foreach (string f in columnString.Split('+'))
            {
                this.ColumnNames.Add(f.Trim());
            }
        }
        /// <summary>
        /// カラム名文字列を取得
        /// </summary>
        /// <returns>カラム名文字列</returns>
        public override string ToString()
        {
            StringBuilder columnNameString = new StringBuilder();
            int i = 0;
            //カラムを「+」で結合
            foreach (string column in this.ColumnNames)
            {
                // i counts the names already written, so a "+" goes only between names and never
                // at either end.
                if (i > 0)
                {
                    columnNameString.Append('+');
                }
                columnNameString.Append(column);
                i++;
            }
            return columnNameString.ToString();
        }
    }
}
