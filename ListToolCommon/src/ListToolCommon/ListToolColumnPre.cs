/*
 * Holds the preprocessing options for a column and maps ZenkakuHankaku to a stored code. Kara
 * gives null, Zenkaku gives "0" and Hankaku gives "1". SetZenkaku reads such a code back.
 */
using System;

using Renraro.Common;

namespace Renraro.ListTool
{
    public class ListToolColumnPre : ListToolColumnBase
    {
        public bool RemoveSpace;
        public bool RemoveTab;
        public ZenkakuHankaku ZenkakuHankaku;
        public Boolean URLEncode;

        public String GetZenkakuValue()
        {
            if (this.ZenkakuHankaku == ZenkakuHankaku.Kara)
            {
                return null;
            }

            if (this.ZenkakuHankaku == ZenkakuHankaku.Zenkaku)
            {
                return "0";
            }

            return "1";
        }

        /// <summary>
        /// A value for which StringUtil.IsKara holds gives Kara. One parsing to 0 gives Zenkaku.
        /// Any other value gives Hankaku, so "1" reads back as Hankaku.
        /// </summary>
        public void SetZenkaku(Object value)
        {
            if (StringUtil.IsKara(value))
            {
                this.ZenkakuHankaku = ZenkakuHankaku.Kara;
                return;
            }

            if (NumberUtil.ParseInt(value) == 0)
            {
                this.ZenkakuHankaku = ZenkakuHankaku.Zenkaku;
                return;
            }

            this.ZenkakuHankaku = ZenkakuHankaku.Hankaku;
        }
    }
}
