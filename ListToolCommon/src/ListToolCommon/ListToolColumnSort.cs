/*
 * Holds one sort key for an output column. SortType is stored as a code: Asc is "0" and any other
 * type is "1".
 */
using System;

using Renraro.Common;

namespace Renraro.ListTool
{
    public class ListToolColumnSort : ListToolColumnBase
    {
        public SortType Type;
        public bool IsDate;

        public ListToolColumnSort()
        { }

        /// <summary>
        /// Sets only the column name and direction; IsDate keeps its default of false.
        /// </summary>
        public ListToolColumnSort(String outColumnName, SortType type)
        {
            this.OutColumnName = outColumnName;
            this.Type = type;
        }

        public String GetTypeValue()
        {
            if (this.Type == SortType.Asc)
            {
                return "0";
            }

            return "1";
        }

        /// <summary>
        /// A value for which StringUtil.IsKara holds, or one parsing to 0, gives Asc. Anything else
        /// gives Dsc, so "1" from GetTypeValue reads back as Dsc.
        /// </summary>
        public void SetTypeValue(Object value)
        {
            if (StringUtil.IsKara(value))
            {
                this.Type = SortType.Asc;
                return;
            }

            if (NumberUtil.ParseInt(value) == 0)
            {
                this.Type = SortType.Asc;
                return;
            }

            this.Type = SortType.Dsc;
        }

    }
}
