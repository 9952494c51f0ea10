using System.Collections.Generic;
using System.Data.Common;
using Renraro.Common;

namespace Renraro.ListTool.Common
{
    /// <summary>住所への都道府県付与用クラス（付与キーはtm_todohuken）</summary>
    public static class PrefUtil
    {
        /// <summary>都道府県名（JIS X 0401の順、コード＝位置＋1）</summary>
        private static readonly string[] PREF_NAMES = new string[]{
            "北海道", "青森県", "岩手県", "宮城県", "秋田県", "山形県", "福島県", "茨城県", "栃木県", "群馬県", "埼玉県", "千葉県", "東京都", "神奈川県", "新潟県", "富山県", "石川県", "福井県", "山梨県", "長野県", "岐阜県", "静岡県", "愛知県", "三重県", "滋賀県", "京都府", "大阪府", "兵庫県", "奈良県", "和歌山県", "鳥取県", "島根県", "岡山県", "広島県", "山口県", "徳島県", "香川県", "愛媛県", "高知県", "福岡県", "佐賀県", "長崎県", "熊本県", "大分県", "宮崎県", "鹿児島県", "沖縄県"
        };

        /// <summary>付与キー（住所の先頭の市区町村名）と都道府県名</summary>
        private static Dictionary<string, string> _huyoKeys = new Dictionary<string, string>();

        /// <summary>tm_todohukenから付与キーを読み込む</summary>
        /// <param name="db">DBオブジェクト</param>
        public static void Init(DbUtil db)
        {
            _huyoKeys.Clear();
            using (DbDataReader reader = db.ExecuteReader("SELECT huyo_key, todohuken FROM tm_todohuken"))
            {
                while (reader.Read())
                {
                    _huyoKeys[reader["huyo_key"].ToString()] = reader["todohuken"].ToString();
                }
            }
        }

        /// <summary>都道府県の無い住所に、付与キーから都道府県を付ける</summary>
        /// <param name="address">住所</param>
        /// <returns>都道府県から始まる住所（付けられない場合は元の住所）</returns>
        public static string HuyoPref(string address)
        {
            address = StringUtil.NullToKara(address);
            // An address that already starts with a prefecture is returned unchanged, so calling
            // this twice never prepends twice.
            if (GetPref(address) != null)
            {
                return address;
            }

            string key = "";
            // The longest matching key wins. An empty key matches every address but is never
            // chosen, because its length is not greater than 0.
            foreach (string huyoKey in _huyoKeys.Keys)
            {
                if (address.StartsWith(huyoKey) && huyoKey.Length > key.Length)
                {
                    key = huyoKey;
                }
            }
            if (key == "")
            {
                return address;
            }
            return _huyoKeys[key] + address;
        }

        /// <summary>住所の先頭の都道府県を取得する</summary>
        /// <param name="address">住所</param>
        /// <returns>都道府県（先頭が都道府県でない場合はnull）</returns>
        public static Pref GetPref(string address)
        {
            for (int i = 0; i < PREF_NAMES.Length; i++)
            {
                if (StringUtil.NullToKara(address).StartsWith(PREF_NAMES[i]))
                {
                    Pref pref = new Pref();
                    // The code is the 1-based position, zero-padded: index 0 gives "01", and index
                    // 12 (東京都) gives "13".
                    pref.Code = (i + 1).ToString("00");
                    pref.Name = PREF_NAMES[i];
                    return pref;
                }
            }
            return null;
        }
    }
}
