/*
 * Holds one filter rule for an output column. FilterType is stored as a text code: Match becomes
 * "0" and any other type becomes "1".
 */
using System;

using Renraro.Common;

namespace Renraro.ListTool
{
    public class ListToolColumnFilter : ListToolColumnBase
    {
        public FilterType Type;

        public String Filter = "";

        public String GetTypeValue()
        {
            if (this.Type == FilterType.Match)
            {
                return "0";
            }

            return "1";
        }

        /// <summary>
        /// A value for which StringUtil.IsKara holds, or one parsing to 0, gives Match. Any other
        /// value gives Delete.
        /// </summary>
        public void SetTypeValue(Object value)
        {
            if (StringUtil.IsKara(value))
            {
                this.Type = FilterType.Match;
                return;
            }

            if (NumberUtil.ParseInt(value) == 0)
            {
                this.Type = FilterType.Match;
                return;
            }

            this.Type = FilterType.Delete;
        }
    }
}
