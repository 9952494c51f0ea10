/*
 * Runs a match in SQLite. The first file is bulk-inserted into tt_list and the second into
 * tt_list2, each row carrying its values at union column positions plus its match key, and the
 * result is then produced in SQL. Phase1 also indexes tt_list on MATCH_KEY. Phase3 first keeps
 * only the highest-ID tt_list2 row per key. Under Sa it then deletes first-file rows whose key
 * occurs in tt_list2 and writes the rest; otherwise it joins both tables, preferring second-file
 * values, with Match giving only shared keys and other types adding the unmatched rows of both
 * sides.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

using Renraro.Common;
using Renraro.ListTool.DBPatch;

namespace Renraro.ListTool
{
    /// <summary>
    ///　マッチングツールの制御クラス(SQLite版)
    /// </summary>
    public class MatchingToolSQLite : MatchingToolBase
    {
        private int _phase = 0;


        //===============================================================================
        //　EVENT HANDLERS
        //===============================================================================

        //-------------------------------------------------------------------------------
        // Execute
        //-------------------------------------------------------------------------------
        /// <summary>
        /// 処理を実行
        /// </summary>
        /// <param name="cond">処理設定用オブジェクト</param>
        /// <param name="licence">ライセンス情報オブジェクト</param>
        public override void Execute(MatchingToolCondition cond, LicenceInfo licence)
        {
            _cond = cond;
            _licence = licence;

            //　Sqlite対応版
            string dbPath = Path.Combine(AppConst.FOLDER_APPLICATION_DATA, AppConst.DB_LIST_TOOL_FILE_NAME_SQLITE);

            DBPatcher.CopyDbFile(AppConst.DB_LIST_TOOL_FILE_NAME_SQLITE, true, true);

            using (var db = new DbUtil(AppConst.DB_CONNECT_SQLITE + dbPath, AppConst.DB_PROVIDER_SQLITE, false))
            {
                this.ExecuteSub(db);
            }
        }


        //===============================================================================
        //　SUBROUTINES
        //===============================================================================
        //-------------------------------------------------------------------------------
        // ExecuteSub
        //-------------------------------------------------------------------------------
        /// <summary>
        /// 主処理のサブルーチン
        /// </summary>
        /// <param name="db">接続オブジェクト</param>
        private void ExecuteSub(DbUtil db)
        {
            // Both tables are emptied before the phases; an exception from any phase, including
            // the column-count ListToolException, propagates out of Execute with no event.
            this.PreMainPhase(db);

            _phase = 0;
            this.Phase1(db);
            if (_cancel)
            {
                this.RaiseCancelEvent(_phase);
                return;
            }

            _phase = 1;
            this.Phase2(db);
            if (_cancel)
            {
                this.RaiseCancelEvent(_phase);
                return;
            }

            _phase = 2;
            this.Phase3(db);
            if (_cancel)
            {
                this.RaiseCancelEvent(_phase);
                return;
            }

            this.RaiseCompleteEvent(_phase);

        }//private void ExecuteSub


        //-------------------------------------------------------------------------------
        // PreMainPhase
        //-------------------------------------------------------------------------------
        /// <summary>
        /// 主処理の前処理
        /// </summary>
        /// <param name="db">接続オブジェクト</param>
        private void PreMainPhase(DbUtil db)
        {
            //　テンポラリのデータを全削除
            db.ExecuteNonQuery("DELETE FROM tt_list");
            db.Commit();

            // tt_list2 receives the second file here, unlike the single-table JET variant.
            db.ExecuteNonQuery("DELETE FROM tt_list2");
            db.Commit();
        }


        //-------------------------------------------------------------------------------
        // Phase1
        //-------------------------------------------------------------------------------
        /// <summary>
        /// 主処理の第1段階：済み照合先ファイル読み込み
        /// </summary>
        /// <param name="db">接続オブジェクト</param>
        private void Phase1(DbUtil db)
        {
            using (FileStream stream = File.OpenRead(_cond.FromFile1.FullName))
            {
                // The index is built after the import finishes, so the bulk inserts run without
                // index upkeep, and the later joins and deletes on MATCH_KEY can use it.
                this.Import(_cond.FromFile1, stream, db, true);
            }

            //　必要なインデックスを作成
            this.MakeAllIndex(db);

        }//private void Phase1


        //-------------------------------------------------------------------------------
        // Phase2
        //-------------------------------------------------------------------------------
        /// <summary>
        /// 主処理の第2段階：未照合先ファイル読み込み
        /// </summary>
        /// <param name="db">接続オブジェクト</param>
        private void Phase2(DbUtil db)
        {
            using (FileStream stream = File.OpenRead(_cond.FromFile2.FullName))
            {
                this.Import(_cond.FromFile2, stream, db, false);
            }

        }//private void Phase2


        //-------------------------------------------------------------------------------
        // Import
        //-------------------------------------------------------------------------------
        /// <summary>
        /// インポート処理本体
        /// </summary>
        /// <param name="file">読み込むファイルを格納したオブジェクト</param>
        /// <param name="stream">ストリーム</param>
        /// <param name="db">接続オブジェクト</param>
        /// <param name="isFirstFile">最初読み込みのファイルかどうか</param>
        private void Import(ListoolFile file, Stream stream, DbUtil db, bool isFirstFile)
        {
            string[] cols = null;
            string[] titleNames = null;
            int lineNum = -1;
            int colPos = -1;
            string matchKey = null;
            string tableName = null;
            SqlUtil sql = new SqlUtil();
            Dictionary<string, object> paramDict = new Dictionary<string, object>();
            List<Dictionary<string, object>> paramDictList = new List<Dictionary<string, object>>();


            CSVReader reader = new CSVReader(stream, file.FileEncoding, file.FileType);


            // The file flag picks the target table: tt_list for the first file, tt_list2 for the
            // second.
            if (isFirstFile) tableName = "tt_list";
            else tableName = "tt_list2";


            while (true)
            {
                // Counted the same way as in the JET import, but the trial limit here breaks out
                // of the loop, so rows still buffered are inserted by the flush after it.
                lineNum++;

                //　１行読み込み
                cols = reader.ReadLine();
                if (cols == null) break;

                //　空行読み後は飛ばす
                if (cols.Length == 0) continue;

                //　ライセンスチェック
                if (!_licence.IsProduct && lineNum > 1000)
                {
                    TrialEnd = true;
                    break;
                }

                if (titleNames == null)
                {
                    //　1行目（タイトル行）読み込み
                    titleNames = cols;

                    //　タイトル取得・列名の和集合作成
                    this.MakeTitles(cols, isFirstFile);

                    // After the first header the union is that file's column count; after the
                    // second it is the merged count. For example, 80 and 50 columns with 10 shared
                    // names give 120 for types other than Sa.
                    if (_titleNamesAll.Count > AppConst.TT_LIST_MAX_COL_COUNT2)
                    {
                        throw new ListToolException("2つのファイルの列数の合計が" + AppConst.TT_LIST_MAX_COL_COUNT2.ToString() + "列を超えています。");
                    }

                    continue;
                }

                // Rows shorter than the header are padded with null entries up to the header
                // length, so every header position can be read; longer rows are kept as they are.
                if (cols.Length < titleNames.Length)
                {
                    string[] cols2 = new string[titleNames.Length];
                    for (int i = 0; i < cols.Length; i++)
                    {
                        cols2[i] = cols[i];
                    }
                    cols = cols2;
                }

                //　マッチキーの作成
                matchKey = this.GetKey(cols, titleNames, isFirstFile);

                // A new dictionary per row, because the batch list keeps a reference to each one
                // until it is flushed.
                paramDict = new Dictionary<string, object>();

                for (int i = 0; i < AppConst.TT_LIST_MAX_COL_COUNT2 && i < cols.Length; i++)
                {
                    colPos = GetColNum(i, isFirstFile);

                    if (colPos >= 0)
                    {
                        // Keys name the union position, so a field at union index 2 is stored as
                        // COL3; a field whose name is not in the union is dropped, and if a header
                        // repeats a name, the later field overwrites the earlier one under the
                        // same key.
                        paramDict["COL" + (colPos + 1).ToString()] = cols[i];
                    }
                }

                paramDict["MATCH_KEY"] = matchKey;

                paramDictList.Add(paramDict);

                // Flushes when lineNum, which counts the header, is a multiple of 300, so each
                // batch normally holds 300 rows. The nested commit check only sees those
                // multiples, so commits happen at lineNum 30000, 60000 and so on, the common
                // multiples of 300 and 10000.
                if (lineNum != 0 && lineNum % 300 == 0)
                {
                    ExecuteInsert(db, AppCommon.GetInsertListSQL(paramDictList, tableName));
                    paramDictList.Clear();

                    if (lineNum % 10000 == 0)
                    {
                        //　コミット処理
                        db.Commit();
                    }
                }



                if ((lineNum + 1) % 1000 == 0)
                {
                    //　プログレスイベント発生
                    this.RaiseProgressEvent(file.FileName + "をインポート中...",
                                                                (lineNum + 1), _phase);
                    Application.DoEvents();
                }

                if (_cancel)
                {
                    break;
                }
            }

            // Whatever is still buffered after the loop, including after a cancel or trial stop,
            // is inserted and committed here.
            if (paramDictList.Count > 0)
            {
                ExecuteInsert(db, AppCommon.GetInsertListSQL(paramDictList, tableName));
                //　コミット処理
                db.Commit();
            }

            

        }//private void Import


        private void ExecuteInsert(DbUtil db, StringBuilder sql)
        {
            if (StringUtil.IsKara(sql.ToString()))
            {
                return;
            }

            db.ExecuteNonQuery(sql.ToString());
        }

        //-------------------------------------------------------------------------------
        // DeleteDupl
        //-------------------------------------------------------------------------------
        /// <summary>
        /// 突合先の不要な重複データを除く
        /// </summary>
        /// <param name="db">接続オブジェクト</param>
        private void DeleteDupl(DbUtil db)
        {
            // Keeps one tt_list2 row per match key, the one with the highest ID: tt_count collects
            // MAX(ID) per key, and every other row is deleted. IDs 3, 8 and 9 sharing one key
            // leave only ID 9.
            SqlUtil sql = new SqlUtil();

            //　テンポラリカウントを削除
            db.ExecuteNonQuery("DELETE FROM tt_count");
            db.Commit();

            //　一時カウント表に突合先の最大ＩＤを挿入
            sql.Append("INSERT INTO tt_count (");
            sql.Append("  COL1");
            sql.Append(" ,MAX_ID");
            sql.Append(")");
            sql.Append("SELECT");
            sql.Append("  MATCH_KEY");
            sql.Append(" ,MAX(ID)");
            sql.Append("  FROM tt_list2");
            sql.Append(" GROUP BY MATCH_KEY");
            db.ExecuteNonQuery(sql.GetSQL());
            db.Commit();

            //　突合先の重複の不要分を除く
            sql.Clear();
            sql.Append("DELETE FROM tt_list2");
            // Rows with the empty key "" form one group as well, so only one of them survives.
            sql.Where("ID NOT IN (SELECT MAX_ID FROM tt_count)");
            db.ExecuteNonQuery(sql.GetSQL(), CommandType.Text);
            db.Commit();

        }//private void DeleteDupl


        //-------------------------------------------------------------------------------
        // Phase3
        //-------------------------------------------------------------------------------
        /// <summary>
        /// 主処理の第3段階：マッチング処理
        /// </summary>
        /// <param name="db">接続オブジェクト</param>
        private void Phase3(DbUtil db)
        {
            string sql = null;

            this.RaiseProgressEvent("マッチング処理中...", 0, _phase);
            Application.DoEvents();

            //　突合先の重複の不要分を除く
            this.DeleteDupl(db);


            // Under Sa, every first-file row whose key occurs in tt_list2 is removed, leaving
            // first-file rows without a counterpart in ID order. The empty key counts as a key, so
            // first-file rows with an empty key are removed whenever any second-file row also has
            // one.
            if (_cond.Type == MatchingType.Sa)
            {
                //　突き合わせ先にあるデータを基準先から削除
                sql = "DELETE FROM TT_LIST WHERE MATCH_KEY IN (SELECT MATCH_KEY FROM TT_LIST2)";
                db.ExecuteNonQuery(sql);
                db.Commit();

                sql = "SELECT * FROM tt_list order by id";
            }
            else
            {
                sql = this.MakeSelectSQL(_cond.Type);
            }

            this.RaiseProgressEvent("データ出力...", 0, _phase);
            Application.DoEvents();

            this.OutputMain(db, sql);

        }//private void Phase3


        //-------------------------------------------------------------------------------
        // MakeSelectSQL
        //-------------------------------------------------------------------------------
        /// <summary>
        /// 出力の為のSELECT文を作成
        /// </summary>
        /// <param name="type">マッチングの種類</param>
        /// <returns>SQL文</returns>
        private string MakeSelectSQL(MatchingType type)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder cols = new StringBuilder();
            string col = null;
            bool first = true;

            //　tt_list及び、tt_list2のCOL?列の和集合を作る
            for (int i = 0; i < AppConst.TT_LIST_MAX_COL_COUNT2; i++)
            {
                // Each of the TT_LIST_MAX_COL_COUNT2 positions takes tt_list2's value unless it is
                // NULL, then tt_list's, e.g. COALESCE(TT_LIST2.COL3, TT_LIST.COL3) AS COL3, the
                // alias OutputMain reads. An empty string from the second file is not NULL and
                // therefore wins.
                col = "COALESCE(TT_LIST2.COL" + (i + 1).ToString() + ", TT_LIST.COL" + (i + 1).ToString() + ")";
                if (!first)
                {
                    cols.Append(",");
                }
                cols.Append(col);
                cols.Append(" AS COL" + (i + 1).ToString());

                first = false;
            }

            // Match uses an inner join, so only keys present in both tables appear; since
            // DeleteDupl left one tt_list2 row per key, each first-file row appears at most once,
            // in first-file ID order.
            if (type == MatchingType.Match)
            {
                sql.Append("SELECT ");
                sql.Append(cols.ToString());
                sql.Append(" FROM TT_LIST");
                sql.Append(" INNER JOIN TT_LIST2");
                sql.Append(" ON TT_LIST.MATCH_KEY = TT_LIST2.MATCH_KEY");
                sql.Append(" ORDER BY TT_LIST.ID");
            }
            else
            {
                sql.Append("SELECT ");
                // Every first-file row comes first with SORT 0, merged with its counterpart where
                // one exists, followed by second-file rows with no first-file key match under SORT
                // 1; ORDER BY SORT, ID keeps each part in its own ID order.
                sql.Append(" 0 AS SORT,");
                sql.Append(" TT_LIST.ID AS ID,");
                sql.Append(cols.ToString());
                sql.Append(" FROM TT_LIST");
                sql.Append(" LEFT JOIN TT_LIST2");
                sql.Append(" ON TT_LIST.MATCH_KEY = TT_LIST2.MATCH_KEY");
                sql.Append(" UNION ALL  ");
                sql.Append("SELECT ");
                sql.Append(" 1 AS SORT,");
                sql.Append(" TT_LIST2.ID AS ID,");
                sql.Append(cols.ToString());
                sql.Append(" FROM TT_LIST2");
                sql.Append(" LEFT JOIN TT_LIST");
                sql.Append(" ON TT_LIST2.MATCH_KEY = TT_LIST.MATCH_KEY");
                sql.Append(" WHERE TT_LIST.ID IS NULL");

                sql.Append(" ORDER BY SORT, ID");
            }

            return sql.ToString();

        }//private string MakeSelectSQL

    }//public class MatchingToolSQLite
}
