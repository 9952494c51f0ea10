/*
 * Static helpers shared by the tool's forms: database connections built from the application-data
 * folder, an application-info download that falls back to an empty object, combo binding for
 * encoding and file-type choices, normalization of a file's path, encoding and format into a
 * ListoolFile, and a multi-row INSERT builder. The largest part turns a postal code and an address
 * into a customer barcode string. The address is reduced to digits, hyphens and letter codes and
 * appended to the code. The result is then padded or cut to 20 characters and closed with a check
 * character computed modulo 19.
 */
using Renraro.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace Renraro.ListTool
{
    /// <summary>アプリケーションの共通関数用クラス</summary>
    public static class AppCommon
    {
        /// <summary>メインメニュー</summary>
        public static FormMenu MainMenu = null;

        /// <summary>リスタDBの作成</summary>
        public static DbUtil GetMeldenorDB()
        {
            // The Jet prefix ends in Data Source=, so appending the full file path completes the
            // connection string.
            string connect = AppConst.DB_CONNECT_JET + Path.Combine(AppConst.FOLDER_APPLICATION_DATA, AppConst.DB_MELDENOR_FILE_NAME);
            return new DbUtil(connect, AppConst.DB_PROVIDER_JET);
        }

        /// <summary>アプリケーション情報を取得する</summary>
        /// <returns>アプリケーション情報</returns>
        public static ApplicationInfo GetApplicationInfo()
        {

            string output = "";
            try
            {
                // Retry count and timeout come from the licence HTTP settings. Only a WebException
                // is caught here; other exceptions reach the caller.
                HttpUtil http = new HttpUtil(
                    AppConst.HTTP_LICENCE_RETRY, AppConst.HTTP_LICENCE_TIMEOUT);
                output = http.Get(AppConst.URL_APPLICATION_INFO);
            }
            catch (System.Net.WebException)
            {
                return new ApplicationInfo();
            }
            // An empty response is handled like a network failure, so callers get a default
            // ApplicationInfo rather than an exception.
            if (StringUtil.IsKara(output))
            {
                return new ApplicationInfo();
            }

            ApplicationInfo applicationInfo = null;

            try
            {
                // Malformed JSON that raises SerializationException also yields the default
                // object.
                applicationInfo = (ApplicationInfo)JsonUtil.Deserialize(output, typeof(ApplicationInfo));
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                return new ApplicationInfo();
            }

            return applicationInfo;
        }

        public static void InitMojiCodeCombo(ComboBox combo, bool input)
        {
            // With input true, the list starts with an empty key for automatic detection. The
            // combo shows Value and stores Key, so SelectedValue is an encoding name or empty.
            List<KeyValue> comboDatas = GetMojiCodeComboData(input);

            combo.DataSource = comboDatas;
            combo.DisplayMember = "Value";
            combo.ValueMember = "Key";
        }

        public static void InitMojiCodeCombo(DataGridViewComboBoxColumn combo, bool input)
        {
            // Uses the same data as the ComboBox overload, so grid columns and standalone combos
            // offer identical choices.
            List<KeyValue> comboDatas = GetMojiCodeComboData(input);

            combo.DataSource = comboDatas;
            combo.DisplayMember = "Value";
            combo.ValueMember = "Key";
        }

        public static void InitFileTypeCombo(ComboBox combo)
        {
            // Offers only CSV and TSV, the two formats GetListoolFile keeps unchanged.
            List<KeyValue> comboDatas = GetFileTypeComboData();

            combo.DataSource = comboDatas;
            combo.DisplayMember = "Value";
            combo.ValueMember = "Key";
        }

        public static void InitFileTypeCombo(DataGridViewComboBoxColumn combo)
        {
            List<KeyValue> comboDatas = GetFileTypeComboData();

            combo.DataSource = comboDatas;
            combo.DisplayMember = "Value";
            combo.ValueMember = "Key";
        }

        /// <summary>リストバンドが指すファイルを取得する</summary>
        /// <param name="path">ファイルのパス</param>
        /// <param name="encodingName">ファイルの文字コード</param>
        /// <param name="fileType">ファイルのフォーマット</param>
        /// <returns>リストバンドが指すファイル</returns>
        public static ListoolFile GetListoolFile(string path, string encodingName, string fileType)
        {
            // Treats the path as an output file, so no encoding detection or BOM check is done.
            return GetListoolFile(path, encodingName, fileType, false);
        }

        /// <summary>リストバンドが指すファイルを取得する</summary>
        /// <param name="path">ファイルのパス</param>
        /// <param name="encodingName">ファイルの文字コード</param>
        /// <param name="fileType">ファイルのフォーマット</param>
        /// <param name="isInputFile">入力ファイルかどうか</param>
        /// <returns>リストバンドが指すファイル</returns>
        public static ListoolFile GetListoolFile(string path, string encodingName, string fileType, bool isInputFile)
        {
            // Parses the encoding by default.
            return GetListoolFile(path, encodingName, fileType, isInputFile, true);
        }

        /// <summary>リストバンドが指すファイルを取得する</summary>
        /// <param name="path">ファイルのパス</param>
        /// <param name="encodingName">ファイルの文字コード</param>
        /// <param name="fileType">ファイルのフォーマット</param>
        /// <param name="isInputFile">入力ファイルかどうか</param>
        /// <param name="parseEncoding">エンコーディングをパースするかどうか</param>
        /// <returns>リストバンドが指すファイル</returns>
        public static ListoolFile GetListoolFile(string path, string encodingName, string fileType, bool isInputFile, bool parseEncoding)
        {
            ListoolFile retFile = new ListoolFile();

            Encoding encoding = null;

            //エンコーディング取得
            if (parseEncoding)
            {
                // Detection reads the file, so it is attempted only for input files with no
                // encoding chosen.
                if (isInputFile && StringUtil.IsKara(encodingName))
                {
                    encodingName = FileUtil.HanbetuEncoding(path);
                }
                // Any other name falls back to Shift_JIS, including an empty one for an output
                // file or an unrecognized detection result. Inside this branch EncodingName
                // therefore ends up as Shift_JIS or UTF-8.
                if ("Shift_JIS" != encodingName &&
                    "UTF-8" != encodingName
                )
                {
                    encodingName = "Shift_JIS";
                }
                // A BOM is written only when an existing input file already starts with one;
                // output files get UTF-8 without a BOM.
                if ("UTF-8" == encodingName)
                {
                    bool hasBom = false;
                    if (isInputFile)
                    {
                        hasBom = FileUtil.CheckUTF8Bom(path);
                    }
                    encoding = new UTF8Encoding(hasBom);
                }
                else
                {
                    //ここでエンコーディングをパースすると制御文字がエラーになるため注意が必要
                    encoding = Encoding.GetEncoding(encodingName);
                }
            }

            // The format is upper-cased, and anything other than CSV or TSV becomes CSV: tsv gives
            // TSV, xls gives CSV.
            fileType = StringUtil.KaraTo(fileType, "").ToUpper();
            if ("CSV" != fileType &&
                "TSV" != fileType
            )
            {
                fileType = "CSV";
            }

            retFile.FullName = path;
            retFile.FileName = Path.GetFileName(path);
            // When parseEncoding is false, FileEncoding stays null and EncodingName is stored
            // exactly as passed.
            retFile.EncodingName = encodingName;
            retFile.FileEncoding = encoding;
            retFile.FileType = fileType;
            return retFile;
        }

        /// <summary>郵便番号と住所から、カスタマーバーコードを算出する</summary>
        /// <param name="postCode">郵便番号</param>
        /// <param name="address">住所</param>
        /// <returns>カスタマーバーコード文字列</returns>
        public static string GetCustomerBarcode(string postCode, string address)
        {
            string path = Path.Combine(AppConst.FOLDER_APPLICATION_DATA, AppConst.DB_POST_FILE_NAME);
            // Each call opens the postal database and disposes it when the using block ends.
            using (DbUtil db = new DbUtil(AppConst.DB_CONNECT_JET + path, AppConst.DB_PROVIDER_JET, false))
            {
                return GetCustomerBarcode(db, postCode, address);
            }
        }

        /// <summary>郵便番号と住所から、カスタマーバーコードを算出する</summary>
        /// <param name="db">DBオブジェクト</param>
        /// <param name="postCode">郵便番号</param>
        /// <param name="address">住所</param>
        /// <returns>カスタマーバーコード文字列</returns>
        private static string GetCustomerBarcode(DbUtil db, string postCode, string address)
        {
            // A missing postal code or address yields an empty string instead of a barcode.
            if (StringUtil.IsKara(postCode)) { return ""; }
            if (StringUtil.IsKara(address)) { return ""; }

            StringBuilder hosei = new StringBuilder();

            Post post = new Post(db);

            // ASCII and full-width hyphens are removed before the digits are normalized.
            postCode = postCode.Replace("-", "").Replace("－", "");
            postCode = StringUtil.ToHankakuNo(postCode);

            hosei.Append(postCode);
            // A code ending in 00 returns empty; the code has already been appended, but the
            // buffer is discarded.
            if (postCode.EndsWith("00"))
            {
                return "";
            }

            // Address digits are added only when Post.IsOguti returns false; otherwise the code
            // alone is padded.
            if (!post.IsOguti(postCode))
            {
                AddCustomerBarcodeAddressUnit(hosei, address);
            }

            // The body is fixed at 20 characters. Extra characters are cut from the end, and a
            // short body is filled with D; for example, 10000011-2 has 10 characters and gains 10
            // D.
            if (hosei.Length > 20)
            {
                hosei.Remove(20, hosei.Length - 20);
            }
            else if (hosei.Length < 20)
            {
                hosei.Append('D', 20 - hosei.Length);
            }

            // The check character makes the final string 21 characters long.
            AddCustomerBarcodeCheckDigit(hosei);

            return hosei.ToString();
        }

        /// <summary>カスタマーバーコードに続くバーコードデータの調整データを追加する。</summary>
        /// <param name="ret">調整用の文字列バッファ</param>
        /// <param name="address">住所</param>
        private static void AddCustomerBarcodeAddressUnit(StringBuilder ret, string address)
        {
            //０：数字，１：英字，２：漢数字，３：その他
            int nowJyouken = 0;
            //０：数字，１：英字，２：漢数字，３：その他
            int beforJyouken = 0;
            //０：数字，１：英字，２：漢数字，３：その他
            int afterJyouken = 0;
            //０：数字，１：英字，２：漢数字，３：その他
            int retJyouken = 0;
            //文字処理済みフラグ
            bool textFlag = false;
            //特殊文字処理済みフラグ
            bool nextFlag = true;
            char moji;
            StringBuilder kanjiSj = new StringBuilder();
            // Suffixes that let a preceding kanji-numeral run be emitted as a number.
            string[] tokusyu = new[] { "丁目", "丁", "番地", "番", "号", "地割", "線", "の", "ノ" };
            Dictionary<string, string> vchange = new Dictionary<string, string>();

            // Letters map to two-character codes, A to A0 through Z to C5. The whole buffer is
            // rewritten with these codes after the scan.
            vchange["A"] = "A0";
            vchange["B"] = "A1";
            vchange["C"] = "A2";
            vchange["D"] = "A3";
            vchange["E"] = "A4";
            vchange["F"] = "A5";
            vchange["G"] = "A6";
            vchange["H"] = "A7";
            vchange["I"] = "A8";
            vchange["J"] = "A9";
            vchange["K"] = "B0";
            vchange["L"] = "B1";
            vchange["M"] = "B2";
            vchange["N"] = "B3";
            vchange["O"] = "B4";
            vchange["P"] = "B5";
            vchange["Q"] = "B6";
            vchange["R"] = "B7";
            vchange["S"] = "B8";
            vchange["T"] = "B9";
            vchange["U"] = "C0";
            vchange["V"] = "C1";
            vchange["W"] = "C2";
            vchange["X"] = "C3";
            vchange["Y"] = "C4";
            vchange["Z"] = "C5";

            // Upper-casing lets lowercase half-width letters count as letters. Spaces of both
            // widths are removed so they do not split digit groups.
            address = StringUtil.ToHankakuNo(address).ToUpper();
            address = address.Replace("　", "").Replace(" ", "");

            for (int i = 0; i < address.Length; i++)
            {
                moji = address[i];

                // Neighbour types are -1 at either end of the address and when the buffer is
                // empty. The buffer already holds the postal code, so retJyouken first sees a
                // digit.
                if (i > 0)
                {
                    beforJyouken = GetMojiType(address[i - 1]);
                }
                else
                {
                    beforJyouken = -1;
                }
                if (ret.Length > 0)
                {
                    retJyouken = GetMojiType(ret[ret.Length - 1]);
                }
                else
                {
                    retJyouken = -1;
                }

                nowJyouken = GetMojiType(moji);

                if (i < address.Length - 1)
                {
                    afterJyouken = GetMojiType(address[i + 1]);
                }
                else
                {
                    afterJyouken = -1;
                }

                if (nowJyouken == 0)
                { //---------------------------------------------数字
                    // A hyphen separates digit groups. It is added only if something was already
                    // emitted from the address, the previous address character was not a digit,
                    // and the buffer does not end in a letter. For 1-2 after code 1000001, the 1
                    // is appended as is, the - is skipped, and the 2 gets a hyphen, giving
                    // 10000011-2.
                    if (textFlag && beforJyouken != 0 && retJyouken != 1)
                    {
                        ret.Append('-');
                    }
                    ret.Append(moji);
                    textFlag = true;
                    nextFlag = false;
                }
                else if (nowJyouken == 1)
                { //---------------------------------------------英字
                    // A letter is kept only if it stands alone between non-letters, something was
                    // emitted before it, and it is not an F right after a digit. So 5B keeps the
                    // B, while 2F drops the F.
                    if (textFlag && beforJyouken != 1 && afterJyouken != 1 && (beforJyouken != 0 || moji != 'F'))
                    {
                        ret.Append(moji);
                    }
                }
                else if (nowJyouken == 2)
                { //-----------------------------漢数字

                    // A new run starts whenever the previous character was not a kanji numeral.
                    if (beforJyouken != 2)
                    {
                        kanjiSj = new StringBuilder();
                    }

                    kanjiSj.Append(moji);

                    // The run is converted only at its last character, and only if the text right
                    // after it starts with one of the suffixes. A run at the end of the address,
                    // or one followed by other text, is dropped.
                    if (afterJyouken != 2 && afterJyouken >= 0)
                    {
                        string src = address.Substring(i + 1);
                        foreach (string tk in tokusyu)
                        {
                            if (src.StartsWith(tk))
                            {
                                // nextFlag stays true until a digit or converted run has been
                                // emitted, so the first such number gets no leading hyphen.
                                if (!nextFlag)
                                {
                                    ret.Append('-');
                                }
                                ret.Append(StringUtil.KanSujiToNumber(kanjiSj.ToString()));
                                textFlag = true;
                                nextFlag = false;
                                break;
                            }
                        }
                    }
                }

            }

            // Each letter becomes two characters before GetCustomerBarcode pads or cuts to 20, so
            // letters count double toward that length.
            foreach (string k in vchange.Keys)
            {
                ret.Replace(k, vchange[k]);
            }
        }

        /// <summary>チェックデジットを追加する</summary>
        /// <param name="sb">チェックデジットを追加する文字列</param>
        private static void AddCustomerBarcodeCheckDigit(StringBuilder sb)
        {
            // Characters map to values 0 to 18: digits to themselves, hyphen to 10, and A to H to
            // 11 to 18. The buffer may contain only these characters, or the lookup throws.
            Dictionary<char, int> checkSum = new Dictionary<char, int>();
            Dictionary<int, char> checkGrade = new Dictionary<int, char>();

            int wa = 0;

            checkSum['0'] = 0;
            checkSum['1'] = 1;
            checkSum['2'] = 2;
            checkSum['3'] = 3;
            checkSum['4'] = 4;
            checkSum['5'] = 5;
            checkSum['6'] = 6;
            checkSum['7'] = 7;
            checkSum['8'] = 8;
            checkSum['9'] = 9;
            checkSum['-'] = 10;
            checkSum['A'] = 11;
            checkSum['B'] = 12;
            checkSum['C'] = 13;
            checkSum['D'] = 14;
            checkSum['E'] = 15;
            checkSum['F'] = 16;
            checkSum['G'] = 17;
            checkSum['H'] = 18;

            checkGrade[0] = '0';
            checkGrade[1] = '1';
            checkGrade[2] = '2';
            checkGrade[3] = '3';
            checkGrade[4] = '4';
            checkGrade[5] = '5';
            checkGrade[6] = '6';
            checkGrade[7] = '7';
            checkGrade[8] = '8';
            checkGrade[9] = '9';
            checkGrade[10] = '-';
            checkGrade[11] = 'A';
            checkGrade[12] = 'B';
            checkGrade[13] = 'C';
            checkGrade[14] = 'D';
            checkGrade[15] = 'E';
            checkGrade[16] = 'F';
            checkGrade[17] = 'G';
            checkGrade[18] = 'H';

            string daihyou = sb.ToString();

            for (int j = 0; j < daihyou.Length; j++)
            {
                char moji = daihyou[j];
                wa = wa + checkSum[moji];
            }
            // Finds the smallest multiple of 19 not below the sum and appends the character for
            // the difference, 0 to 18. Example: 10000011-2 plus ten D sums to 15 + 140 = 155; 19 ×
            // 9 = 171, and 171 − 155 = 16 gives F, so the result is 10000011-2DDDDDDDDDDF.
            int ki = 1;
            int suuti = 0;
            while (true)
            {
                suuti = 19 * ki;
                if (suuti >= wa)
                {
                    sb.Append(checkGrade[suuti - wa]);
                    break;
                }

                ki++;
            }
        }

        /// <summary>文字列を数字、英字、漢数字、その他の判別を行う</summary>
        /// <param name="c">文字</param>
        /// <returns>0：数字、1：英字、2：漢数字、3：その他</returns>
        private static int GetMojiType(char c)
        {
            // Only half-width digits and A to Z are recognized here. Any character not accepted by
            // StringUtil.IsKanSuji is type 3, which the address scan skips.
            if ('0' <= c && c <= '9')
            {
                return 0;
            }
            else if ('A' <= c && c <= 'Z')
            {
                return 1;
            }
            else if (StringUtil.IsKanSuji(c))
            {
                return 2;
            }
            return 3;
        }

        /// <summary>文字コードコンボの取得</summary>
        /// <param name="input">ファイルの入力かどうか</param>
        /// <returns>文字コードコンボ</returns>
        private static List<KeyValue> GetMojiCodeComboData(bool input)
        {
            List<KeyValue> comboDatas = new List<KeyValue>();
            if (input)
            {
                // The empty key stands for automatic detection, matching the empty-name check in
                // GetListoolFile.
                comboDatas.Add(new KeyValue("", "自動判別"));
            }
            comboDatas.Add(new KeyValue("Shift_JIS", "Shift_JIS"));
            comboDatas.Add(new KeyValue("UTF-8", "UTF-8"));

            return comboDatas;
        }

        /// <summary>ファイル形式コンボの取得</summary>
        /// <returns>ファイル形式コンボ</returns>
        private static List<KeyValue> GetFileTypeComboData()
        {
            List<KeyValue> comboDatas = new List<KeyValue>()
            {
                new KeyValue("CSV", "CSV"),
                new KeyValue("TSV", "TSV")
            };

            return comboDatas;
        }

        /// <summary>Insert Into Selectを生成する</summary>
        /// <param name="recs">レコードのリスト</param>
        /// <param name="tableName">テーブル名</param>
        /// <returns>Insert Into Selectのクエリ</returns>
        public static StringBuilder GetInsertListSQL(List<Dictionary<string, object>> recs, string tableName)
        {
            StringBuilder sb = new StringBuilder();
            int row = 0;
            int col = 0;
            // Column names come from the first record, so the list must not be empty. Every record
            // must yield the same keys in the same order as that first one.
            Dictionary<string, object> keys = recs[0];
            sb.Append("INSERT INTO " + tableName + " (");
            foreach (string key in keys.Keys)
            {
                if (col != 0)
                {
                    sb.Append(",");
                }
                sb.Append(key);
                col++;
            }
            sb.Append(") ");
            row = 0;
            foreach (Dictionary<string, object> rec in recs)
            {

                col = 0;
                // The first row opens the SELECT and later rows join with UNION ALL, so one
                // statement inserts every row. Two records give INSERT INTO T (A,B)  SELECT a1,b1
                // UNION ALL SELECT a2,b2; with each value as formatted by SqlUtil.FormatDb.
                if (row == 0)
                {
                    sb.Append(" SELECT ");
                }
                else
                {
                    sb.Append(" UNION ALL SELECT ");
                }
                foreach (string key in rec.Keys)
                {
                    if (col != 0)
                    {
                        sb.Append(",");
                    }
                    sb.Append(SqlUtil.FormatDb(rec[key]));
                    col++;
                }
                row++;
            }
            sb.Append(";");

            return sb;
        }

    }
}
