/*
 * Keeps the current licence in a static field, saves its serial and key encrypted in a local file,
 * and checks them against an HTTP licence service. CertifyLicence asks the service for the key of
 * a given serial and then writes both to the file; an empty serial deletes the file instead.
 * CheckLicence reloads the file, fetches the server record for the stored serial, and only when
 * the keys match replaces the cached licence with that record and sets IsProduct. GetLicenceInfo
 * returns whatever the last of these calls left in the field.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Web;
using System.IO;

using Renraro.Common;

namespace Renraro.ListTool
{
    /// <summary>
    /// ライセンスキーを取得・保存するためのクラス
    /// </summary>
    public static class LicenceUtil
    {
		/// <summary>
		/// State shared by every method here; the private helpers read and write it rather than
		/// passing values around.
		/// </summary>
		static LicenceInfo _licence = new LicenceInfo();
        /// <summary>
        /// ライセンスキーを認証・保存
        /// </summary>
        /// <param name="serialNo">シリアル番号</param>
        /// <returns>ライセンスキー認証・保存結果</returns>
        public static LicenceError CertifyLicence(string serialNo)
        {
            LicenceError error = LicenceError.Complete;

            //シリアル番号が空文字の場合
            if (StringUtil.IsKara(serialNo))
            {
                //保存されているシリアル番号・ライセンスキーを削除
                DeleteLocalLicence();
            }
            //シリアル番号が空文字でない場合
            else
            {
                // The server is asked first. On a network error or an empty reply this returns
                // before the file is touched, so the saved licence stays as it was.
                error = SaveRemoteLicence(serialNo);
                if (error != LicenceError.Complete)
                {
                    return error;
                }
                // Writes the serial and key that SaveRemoteLicence has just stored in _licence.
                error = SaveLocalLicence();
            }
            return error;
        }
        public static bool CheckLicence()
        {
            // A fresh object keeps values from an earlier call from surviving when the file is
            // missing or holds only one line.
            _licence = new LicenceInfo();
            LoadLocalLicence();

            LicenceInfo remoteLicence = GetServerLicenceInfo();
            if (remoteLicence == null)
                return false;

            // The locally saved key must equal the server's key for this serial. With no local
            // file LicenceKey is null, which fails unless the server's key is also null.
            if (_licence.LicenceKey != remoteLicence.LicenceKey) 
                return false;

            // On success the server record, including its term, replaces the local data; on any
            // failure above, _licence keeps the local values with IsProduct false.
            _licence = remoteLicence;
            _licence.IsProduct = true;

            return true;
        }
        public static LicenceInfo GetLicenceInfo()
        {
            return _licence;
        }
        private static LicenceInfo GetServerLicenceInfo()
        {
            // Without a stored serial there is nothing to query.
            if (StringUtil.IsKara(_licence.SerialNo)) return null;

            Dictionary<string, string> query = new Dictionary<string, string>();
            query["s"] = _licence.SerialNo;
            string jsonResult;
            try
            {
                // Only WebException is turned into null; any other exception from the call reaches
                // the caller.
                jsonResult = MakeHttpUtil().Get("http://licence.example/api/B_0009.php", query);
            }
            catch (System.Net.WebException)
            {
                return null;
            }

            if (StringUtil.IsKara(jsonResult))
            {
                return null;
            }

            LicenceInfo licenceInfo = null;
            try
            {
                // A reply that does not deserialize as LicenceInfo gives null, which CheckLicence
                // treats as a failed check.
                licenceInfo = (LicenceInfo)JsonUtil.Deserialize(jsonResult, typeof(LicenceInfo));
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                return null;
            }
            return licenceInfo;
        }

        /// <summary>
        /// ローカルに保存されているシリアル番号・ライセンスキーを読み込む
        /// </summary>
        private static void LoadLocalLicence()
        {
            //ファイルが存在しなければライセンスキーなし
            if (!File.Exists(AppConst.FILE_PATH_CONFIG))
            {
                return;
            }
            //ファイルを開いてデータを取得
            byte[] buff = new byte[64];
            // Reads in 64-byte chunks and appends only the bytes each read returned, so the last
            // partial chunk adds no stale bytes.
            List<byte> allBuff = new List<byte>();
            using (FileStream fs = File.OpenRead(AppConst.FILE_PATH_CONFIG))
            {
                int readSize;
                while ((readSize = fs.Read(buff, 0, buff.Length)) > 0)
                {
                    allBuff.AddRange(buff.Take(readSize));
                }
            }
            string licence = SecurityUtil.DecryptDes(allBuff.ToArray(), AppConst.DES_KEY, AppConst.DES_IV);
            // The decrypted text is "serial\nkey". Split always returns at least one element, so
            // the serial is always set when the file exists.
            string[] splited = licence.Split('\n');
            if (splited.Length >= 1)
            {
                _licence.SerialNo = splited[0];
            }
            if (splited.Length >= 2)
            {
                _licence.LicenceKey= splited[1];
            }
        }

        /// <summary>
        /// ローカルにライセンスキーを保存
        /// </summary>
        /// <returns>ライセンスキー保存結果</returns>
        private static LicenceError SaveLocalLicence()
        {
            // Same key, IV and newline layout that LoadLocalLicence expects; File.Create
            // overwrites any existing file.
            byte[] saveBuff = SecurityUtil.EncryptDes(
                _licence.SerialNo + "\n" + _licence.LicenceKey, 
                AppConst.DES_KEY, AppConst.DES_IV);

            //ファイルを開いて書き込み
            using (FileStream fs = File.Create(AppConst.FILE_PATH_CONFIG))
            {
                fs.Write(saveBuff, 0, saveBuff.Length);
                fs.Flush();
            }
            return LicenceError.Complete;
        }

        /// <summary>
        /// ライセンスキーを削除
        /// </summary>
        private static void DeleteLocalLicence()
        {
            //ファイルが存在すれば削除
            if (File.Exists(AppConst.FILE_PATH_CONFIG))
            {
                File.Delete(AppConst.FILE_PATH_CONFIG);
            }
        }

        /// <summary>
        /// ライセンス認証サーバーからユーザー名を読み取る
        /// </summary>
        /// <param name="serialNo">シリアル番号</param>
        /// <returns>ライセンスキー認証・保存結果</returns>
        private static LicenceError SaveRemoteLicence(string serialNo)
        {
            //通信を行ってユーザー名取得
            Dictionary<string, string> query = new Dictionary<string, string>();
            query["s"] = serialNo;
            string userName;
            try
            {
                // The reply body becomes the licence key; an empty body means the serial was not
                // recognised.
                userName = MakeHttpUtil().Get("http://licence.example/api/B_0010.php", query);
            }
            catch (System.Net.WebException)
            {
                return LicenceError.Netwark;
            }
            if(StringUtil.IsKara(userName))
            {
                return LicenceError.SerialNo;
            }

            _licence.SerialNo = serialNo;
            _licence.LicenceKey = userName;

            return LicenceError.Complete;
        }

        /// <summary>
        /// 通信クラスのオブジェクトを作成して返す
        /// </summary>
        /// <returns>通信クラスのオブジェクト</returns>
        private static HttpUtil MakeHttpUtil()
        {
            return new HttpUtil(0, 30000);
        }
    }
}
