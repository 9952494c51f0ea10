/*
 * Copies the database files shipped next to the program into the application data folder at
 * startup. A copy is made when the file is missing there, or when the program folder holds a newer
 * file. Execute walks the fixed file list and calls CopyDbFile for each one, creating the folder
 * first.
 */
using System;
using System.IO;

namespace Renraro.ListTool.DBPatch
{
    /// <summary>プログラムと同じフォルダのDBファイルをアプリケーションデータフォルダへ適用するクラス</summary>
    public static class DBPatcher
    {
        /// <summary>起動時に適用するDBファイル</summary>
        private static readonly string[] DB_FILES = new string[]{
            AppConst.DB_LIST_TOOL_FILE_NAME_SQLITE, AppConst.DB_LIST_TOOL_FILE_NAME_JET, AppConst.DB_POST_FILE_NAME, AppConst.DB_TEL_SPLIT
        };

        /// <summary>起動時のDB適用（無いファイル、プログラム側が新しいファイルをコピー）</summary>
        public static void Execute()
        {
            foreach (string fileName in DB_FILES)
            {
                CopyDbFile(fileName, false, true);
            }
        }

        /// <summary>DBファイルをアプリケーションデータフォルダへコピーする</summary>
        /// <param name="fileName">DBファイル名</param>
        /// <param name="overwrite">trueなら常に新しいコピーにする、falseなら無いか古い場合だけコピー</param>
        /// <param name="createFolder">アプリケーションデータフォルダが無ければ作成する</param>
        public static void CopyDbFile(string fileName, bool overwrite, bool createFolder)
        {
            string src = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            string dest = Path.Combine(AppConst.FOLDER_APPLICATION_DATA, fileName);

            if (createFolder)
            {
                // CreateDirectory does nothing when the folder already exists, so it can run on
                // every start.
                Directory.CreateDirectory(AppConst.FOLDER_APPLICATION_DATA);
            }
            // UTC write times are compared, so a daylight-saving change cannot flip the order; a
            // destination written at 10:00 UTC with a source from 11:00 UTC is replaced, while an
            // equal or newer destination is kept unless overwrite is set.
            if (overwrite || !File.Exists(dest) || File.GetLastWriteTimeUtc(dest) < File.GetLastWriteTimeUtc(src))
            {
                // The overwrite argument is true because an older destination file may already
                // exist.
                File.Copy(src, dest, true);
            }
        }
    }
}
