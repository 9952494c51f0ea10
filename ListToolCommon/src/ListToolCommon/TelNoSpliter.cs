/*
 * Splits a phone number into area code, exchange and subscriber parts, using a table that maps
 * each area code to its exchange length. The table is read from tm_tel_split on first use and
 * cached for the life of the instance. Split normalizes the input, picks the longest area code
 * that prefixes it, and rebuilds the number in hyphen or parenthesis form. Input it cannot split
 * comes back unchanged.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Renraro.Common;

namespace Renraro.ListTool
{
    /// <summary>電話番号の分割クラス（TelSplit.mdb の tm_tel_split：市外局番と市内局番の桁数）</summary>
    public class TelNoSpliter
    {
        private DbUtil _db;

        /// <summary>市外局番と市内局番の桁数</summary>
        private Dictionary<string, int> _areaCodes;

        /// <summary>コンストラクタ</summary>
        /// <param name="db">TelSplit.mdbのDBオブジェクト</param>
        public TelNoSpliter(DbUtil db)
        {
            _db = db;
        }

        /// <summary>電話番号を市外局番・市内局番・加入者番号に分ける</summary>
        /// <param name="telNo">電話番号</param>
        /// <param name="type">Hyphen：03-1234-5678、Kaokko：03(1234)5678</param>
        /// <returns>分割した電話番号（市外局番が見つからない場合は元の値）</returns>
        public string Split(string telNo, TelNoSplitType type)
        {
            // Removes spaces, hyphen-like characters and parentheses of both widths, so
            // "03-1234-5678" becomes "0312345678".
            string no = Regex.Replace(StringUtil.ToHankakuNo(telNo), @"[\s\u3000\-－ー()（）]", "");
            if (!Regex.IsMatch(no, "^0[0-9]+$"))
            {
                return telNo;
            }

            string areaCode = "";
            foreach (string code in GetAreaCodes().Keys)
            {
                if (no.StartsWith(code) && code.Length > areaCode.Length)
                {
                    areaCode = code;
                }
            }
            // _areaCodes was filled by GetAreaCodes above. For "0312345678" with area code 03 and
            // length 4, 2 + 4 = 6 < 10, so the result is 03-1234-5678; when nothing is left for
            // the subscriber part, the input is returned as is.
            if (areaCode == "" || no.Length <= areaCode.Length + _areaCodes[areaCode])
            {
                return telNo;
            }

            string kyokuban = no.Substring(areaCode.Length, _areaCodes[areaCode]);
            string bangou = no.Substring(areaCode.Length + kyokuban.Length);
            if (type == TelNoSplitType.Kaokko)
            {
                return areaCode + "(" + kyokuban + ")" + bangou;
            }
            return areaCode + "-" + kyokuban + "-" + bangou;
        }

        private Dictionary<string, int> GetAreaCodes()
        {
            // Only the first call queries the database; a repeated area_code row overwrites the
            // earlier length.
            if (_areaCodes == null)
            {
                _areaCodes = new Dictionary<string, int>();
                using (DbDataReader reader = _db.ExecuteReader("SELECT area_code, kyokuban_length FROM tm_tel_split"))
                {
                    while (reader.Read())
                    {
                        _areaCodes[reader["area_code"].ToString()] = NumberUtil.ParseInt(reader["kyokuban_length"]);
                    }
                }
            }
            return _areaCodes;
        }
    }
}
