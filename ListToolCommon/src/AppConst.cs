/*
 * Collects the application's fixed values: the Shift_JIS encoding for CSV, database provider
 * names, connection-string prefixes and database file names, column limits, server endpoints, HTTP
 * retry and timeout settings, trial and alert limits, and paths under the machine-wide
 * application-data folder. Connection prefixes are joined with a path built from
 * FOLDER_APPLICATION_DATA and a file name, as AppCommon does. Static readonly fields are
 * initialized once, in declaration order. FILE_PATH_CONFIG can use FOLDER_APPLICATION_DATA only
 * because it is declared after it; moving it above would pass null to Path.Combine, which throws.
 */
using System;
using System.IO;
using System.Text;

namespace Renraro.ListTool
{
    /// <summary>アプリケーションの定数用クラス</summary>
    public static class AppConst
    {
        /// <summary>
        /// Built once at type initialization; it is the same encoding that GetListoolFile falls
        /// back to.
        /// </summary>
        public static readonly Encoding ENCODING_CSV = Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// Provider names paired with the connection prefixes below: OleDb for the .mdb files and
        /// SQLite for the .sqlite file.
        /// </summary>
        public const string DB_PROVIDER_JET = "System.Data.OleDb";
        public const string DB_PROVIDER_SQLITE = "System.Data.SQLite";
        /// <summary>
        /// Each prefix ends in Data Source=, so appending a full file path completes the string.
        /// </summary>
        public const string DB_CONNECT_JET = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
        public const string DB_CONNECT_SQLITE = "Data Source=";
        /// <summary>
        /// Bare file names. Callers combine them with FOLDER_APPLICATION_DATA, as GetMeldenorDB
        /// does for this one and GetCustomerBarcode does for Post.mdb.
        /// </summary>
        public const string DB_MELDENOR_FILE_NAME = "meldenor.mdb";
        /// <summary>
        /// One file name per provider, matching the two connection settings above.
        /// </summary>
        public const string DB_LIST_TOOL_FILE_NAME_JET = "ListTool.mdb";
        public const string DB_LIST_TOOL_FILE_NAME_SQLITE = "ListTool.sqlite";
        public const string DB_POST_FILE_NAME = "Post.mdb";
        public const string DB_TEL_SPLIT = "TelSplit.mdb";

        /// <summary>TTリストの作成時の、住所・会社の最大列数</summary>
        public const int TT_LIST_MAX_COL_COUNT1 = 100;

        /// <summary>TTリストの作成時の、会社＋住所の最大列数</summary>
        public const int TT_LIST_MAX_COL_COUNT2 = 200;

        /// <summary>分割列数の最大数(必要に応じて数値を変更して下さい)</summary>
        public const int COUNT_COL_MAX = 5;

        /// <summary>ファイル : 設定ファイル</summary>
        public const string FILE_NAME_CONFIG = "config";

        /// <summary>ファイル : バージョンアップ用ファイル</summary>
        public const string FILE_NAME_RELEASE_NOTE = "ReleaseNote.txt";

        /// <summary>URL : ベースURL</summary>
        public const string URL_BASE = "http://www.app-server.example/app/LisTool";

        /// <summary>URL : ライセンス情報取得URL</summary>
        public const string URL_LICENCE_INFO = "http://www.app-server.example/app/LisTool/B_0009.php";

        /// <summary>URL : ライセンス認証URL</summary>
        public const string URL_LICENCE_CERTIFY = "http://www.app-server.example/app/LisTool/B_0010.php";

        /// <summary>URL : 製品ページのURL</summary>
        public const string URL_PRODUCT = "https://www.vendor-site.example/support/product.php";

        /// <summary>URL : 取扱説明書(PDF)</summary>
        public const string URL_MANUAL = "http://www.vendor-site.example/download/Listool_manual.pdf";

        /// <summary>URL : アプリケーションの最新情報取得URL</summary>
        public const string URL_APPLICATION_INFO = "http://www.app-server.example/app/LisTool/B_0011.php";

        /// <summary>URL : 都道府県の市区町村一覧のデータベースファイル取得URL（ダウンロード用）</summary>
        public const string URL_TODOHUKEN_INFO = "http://www.app-server.example/app/LisTool/B_0057.php";

        /// <summary>URL : LisTool最新セットのURL</summary>
        public const string URL_SETUP =
            "http://www.app-server.example/app/LisTool/Release/[Version]/Setup.exe";

        /// <summary>HTTP設定 : サーバ接続（リトライ回数）</summary>
        public const int HTTP_LICENCE_RETRY = 0;

        /// <summary>HTTP設定 : サーバ接続（タイムアウト時間）</summary>
        public const int HTTP_LICENCE_TIMEOUT = 30 * 1000;

        /// <summary>HTTP設定 : サーバ接続（DatabaseRequest用:10min）</summary>
        public const int HTTP_TIMEOUT_WELNEVO_DATABASE = 600000;

        /// <summary>トライアル可能な連続ファイル取込回数 : 合計回数</summary>
        public const int TRIAL_MAX_COUNT = 1000;

        /// <summary>自動更新設定 : ライセンス情報画面の自動更新で「予め取得したライセンスファイル」を表す値</summary>
        public const string LICENCE_AUTO_UPDATE_LABEL = "自動更新";

        /// <summary>警告を表示する日数</summary>
        public const int ALERT_DAYS = 10;

        /// <summary>シリアル番号が取得できない場合にデフォルトで指定されるシリアル番号
        /// ※取得できない場合、認証ボタンはグレーアウトする </summary>
        public const string SERIAL_NO_HUJI = "XXXXX-XXXXX-XXXXX-XXXXX-XXXXX";

        /// <summary>作成される電話番号分割ファイルの数がこの値以上の場合、バルクコピー(SqlBulkCopy)を使用する。
        /// 値より下の場合は、Insert Into Select を1000件ずつで複数発行する。 </summary>
        public const int BULK_MIN_COUNT = 2000;

        /// <summary>サーバ接続時のタイムアウト値(秒)</summary>
        public const int WAIT_TIMEOUT_WELNEVO_SERVER = 60;


        /// <summary>設定 : アプリケーションデータ出力フォルダ - ProgramData\welnevo\listtool等</summary>
        public static readonly string FOLDER_APPLICATION_DATA = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "welnevo\\listtool");

        /// <summary>設定 : 設定ファイルのパス - ProgramData\welnevo\listtool\config</summary>
        public static readonly string FILE_PATH_CONFIG = Path.Combine(AppConst.FOLDER_APPLICATION_DATA, FILE_NAME_CONFIG);

        /// <summary>DESキー：暗号化共通鍵</summary>
        public static readonly byte[] DES_KEY = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>DES ：初期化ベクトル</summary>
        public static readonly byte[] DES_IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

    }
}
