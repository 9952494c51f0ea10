/*
 * A fixed-text column that also records whether the text is placed before or after. GetBasyoValue
 * turns that into "0" or "1", and SetBasyo reads the same numbers back.
 */
using Renraro.Common;

namespace Renraro.ListTool
{
    /**
     * 定型文
     */
    public class ListToolColumnKotei : ListToolColumnBase
    {
        public string Kotei = "";
        public Basyo HuyoBasyo;
        /// <summary>
        /// 前か後の位置を返す
        /// Huyouhinkazou / HuyouTyouseiで使用
        /// </summary>
        public string GetBasyoValue()
        {
            // Any value other than Mae, including Ato, yields "1".
            switch (this.HuyoBasyo)
            {
                case Basyo.Mae:
                    return "0";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// 0の場合前。それ以外の場合後
        /// Huyouhinkazou / HuyouTyouseiで使用
        /// </summary>
        public void SetBasyo(object value)
        {
            // Only a parsed value of 0 selects Mae; any other number, such as 1 or 2, selects Ato.
            if (NumberUtil.ParseInt(value) == 0)
            {
                this.HuyoBasyo = Basyo.Mae;
            }
            else
            {
                this.HuyoBasyo = Basyo.Ato;
            }
        }
    }
}
