/*
 * Converts between postal codes and addresses using the tm_post table through a DbUtil that the
 * caller supplies. Postal codes are normalized before a lookup. GetPostCode and GetFullAddress
 * read candidate rows with SelectRows and keep the row whose address text is the longest prefix of
 * the input. Rows flagged with oguti = 1 are left out of those searches and are only checked by
 * IsOguti.
 */
using System.Collections.Generic;
using System.Data.Common;
using Renraro.Common;
using Renraro.ListTool.Common;

namespace Renraro.ListTool
{
    /// <summary>郵便番号と住所の変換クラス（Post.mdb の tm_post）</summary>
    public class Post
    {
        private DbUtil _db;

        /// <summary>コンストラクタ</summary>
        /// <param name="db">Post.mdbのDBオブジェクト</param>
        public Post(DbUtil db)
        {
            _db = db;
        }

        /// <summary>郵便番号から住所を取得する</summary>
        /// <param name="postCode">郵便番号</param>
        /// <returns>住所（見つからない場合は空文字）</returns>
        public string GetAddress(string postCode)
        {
            // Only the first matching row is used, and its three address parts are joined without
            // separators.
            string sql = "SELECT todohuken, sikutyouson, tyouiki FROM tm_post WHERE post_code = " + SqlUtil.FormatDb(NormalizePostCode(postCode));
            using (DbDataReader reader = _db.ExecuteReader(sql))
            {
                if (reader.Read())
                {
                    return reader["todohuken"].ToString() + reader["sikutyouson"].ToString() + reader["tyouiki"].ToString();
                }
            }
            return "";
        }

        /// <summary>住所から郵便番号を取得する（最も長く一致する町域）</summary>
        /// <param name="address">都道府県から始まる住所</param>
        /// <returns>郵便番号（999-9999、見つからない場合は空文字）</returns>
        public string GetPostCode(string address)
        {
            address = StringUtil.RemoveSpace(address);
            Pref pref = PrefUtil.GetPref(address);
            // An address whose prefecture PrefUtil cannot find returns an empty string without a
            // query.
            if (pref == null)
            {
                return "";
            }

            string postCode = "";
            int length = 0;
            foreach (string[] row in SelectRows("todohuken = " + SqlUtil.FormatDb(pref.Name) + " AND oguti = 0"))
            {
                string rowAddress = row[1] + row[2] + row[3];
                // The length check is strict, so the longest matching row wins and, on equal
                // lengths, the first row read is kept.
                if (address.StartsWith(rowAddress) && rowAddress.Length > length)
                {
                    // Stored codes are plain digits, so 1000001 becomes 100-0001.
                    postCode = row[0].Substring(0, 3) + "-" + row[0].Substring(3);
                    length = rowAddress.Length;
                }
            }
            return postCode;
        }

        /// <summary>都道府県の無い住所を、市区町村・町域から都道府県付きの住所にする</summary>
        /// <param name="address">住所</param>
        /// <returns>都道府県から始まる住所（見つからない場合は元の住所）</returns>
        public string GetFullAddress(string address)
        {
            address = StringUtil.RemoveSpace(address);
            string fullAddress = address;
            int length = 0;
            // Every non-oguti row of every prefecture is read on each call.
            foreach (string[] row in SelectRows("oguti = 0"))
            {
                // A city-plus-town prefix beats the town-only fallback below, which applies only
                // while no such match exists yet; among town-only matches the last row read wins.
                if (address.StartsWith(row[2] + row[3]) && (row[2] + row[3]).Length > length)
                {
                    // The prefecture is put in front of the input, so the rest of the address
                    // stays as given.
                    fullAddress = row[1] + address;
                    length = (row[2] + row[3]).Length;
                }
                else if (length == 0 && row[3] != "" && address.StartsWith(row[3]))
                {
                    //市区町村の省略された住所
                    fullAddress = row[1] + row[2] + address;
                }
            }
            // With no match, the space-removed address comes back, not the caller's original text.
            return fullAddress;
        }

        /// <summary>大口事業所の郵便番号かどうか</summary>
        /// <param name="postCode">郵便番号</param>
        /// <returns>大口事業所ならtrue</returns>
        public bool IsOguti(string postCode)
        {
            string sql = "SELECT COUNT(*) FROM tm_post WHERE oguti = 1 AND post_code = " + SqlUtil.FormatDb(NormalizePostCode(postCode));
            // Any count above zero means the code is flagged as oguti.
            return NumberUtil.ParseInt(_db.ExecuteScalar(sql)) > 0;
        }

        /// <summary>
        /// Columns come back as post code, prefecture, city, town; the where text is inserted as
        /// written, so callers format values with SqlUtil.FormatDb.
        /// </summary>
        private List<string[]> SelectRows(string where)
        {
            List<string[]> rows = new List<string[]>();
            using (DbDataReader reader = _db.ExecuteReader("SELECT post_code, todohuken, sikutyouson, tyouiki FROM tm_post WHERE " + where))
            {
                while (reader.Read())
                {
                    rows.Add(new string[] { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString() });
                }
            }
            return rows;
        }

        private static string NormalizePostCode(string postCode)
        {
            // Example: "〒100-0001" becomes "1000001"; full-width hyphens are removed as well.
            return StringUtil.RemoveSpace(StringUtil.ToHankakuNo(postCode)).Replace("〒", "").Replace("-", "").Replace("－", "");
        }
    }
}
