/*
 * Runs a list job on Jet databases in three phases. First it imports rows from the input files
 * into the work table tt_list. Then it rewrites each row in place with the enabled conversions.
 * Finally it filters, removes duplicates, optionally groups into bulks, writes the count and cross
 * tables, and writes the main output file. Execute opens the main, telephone and postal databases,
 * builds the Post and TelNoSpliter helpers from the last two, and hands the main connection to
 * ExecuteSub. _progress, _dataCount and _phase are shared by every phase and feed the progress,
 * cancel and complete events. _cancel is checked between phases and inside the row loops.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Renraro.Common;
using Renraro.ListTool.DBPatch;

namespace Renraro.ListTool
{
    public class ListToolJET : ListToolBase
    {
        /// <summary>
        /// Counts work done in the current step. It restarts for each input file in Phase1 and
        /// counts rows in Phase2. In Phase3 it counts output steps.
        /// </summary>
        private int _progress;
        /// <summary>
        /// The total sent with progress events. It is 0 during import and the tt_list row count in
        /// Phase2. In Phase3 it becomes the number of steps, 5 or 6.
        /// </summary>
        private int _dataCount;
        /// <summary>
        /// Data rows imported in this run. It is not reset between files, so the trial limit
        /// applies to the total over all files.
        /// </summary>
        private int _importCount;
        /// <summary>
        /// 0 for import, 1 for conversion and 2 for output; it is passed with every progress,
        /// cancel and complete event.
        /// </summary>
        private int _phase;

        public override void Execute(ListToolCondition cond, LicenceInfo licence)
        {
            this._licence = licence;
            this._cond = cond;
            TestLogger.Init();

            // Runs before any connection to the main database file is opened.
            DBPatcher.CopyDbFile(AppConst.DB_LIST_TOOL_FILE_NAME_JET,true,true);

            String dbfile = Path.Combine(AppConst.FOLDER_APPLICATION_DATA, AppConst.DB_LIST_TOOL_FILE_NAME_JET);
            String dbTelfile = Path.Combine(AppConst.FOLDER_APPLICATION_DATA, AppConst.DB_TEL_SPLIT);
            string dbPostfile = Path.Combine(AppConst.FOLDER_APPLICATION_DATA, AppConst.DB_POST_FILE_NAME);

            // The three connections are nested, so all stay open until ExecuteSub returns and are
            // disposed in reverse order.
            using (DbUtil dbMain = new DbUtil(
                AppConst.DB_CONNECT_JET + dbfile,
                AppConst.DB_PROVIDER_JET, false))
            {
                using (DbUtil dbTel = new DbUtil(
                    AppConst.DB_CONNECT_JET + dbTelfile,
                    AppConst.DB_PROVIDER_JET, false))
                {
                    using (DbUtil dbPost = new DbUtil(
                        AppConst.DB_CONNECT_JET + dbPostfile,
                        AppConst.DB_PROVIDER_JET, false))
                    {
                        // Post and TelNoSpliter hold dbPost and dbTel, so they can be used only
                        // inside these using blocks.
                        this._post = new Post(dbPost);
                        this._tel = new TelNoSpliter(dbTel);
                        this.ExecuteSub(dbMain);
                    }
                }
            }
        }

        private void ExecuteSub(DbUtil db)
        {
            // PreMainPhase runs before the first phase, ahead of the column mapping fields that
            // the phases read.
            this.PreMainPhase(db);

            this._phase = 0;
            this.Log("開始", "JET");
            this.Phase1(db);
            this.Log("取込終了", "JET");

            // After each phase a cancel raises the cancel event with the phase that was running,
            // and the later phases are skipped. Only a run with no cancel reaches the complete
            // event. OutputMain can also set _cancel, which leads to a cancel event for phase 2.
            if (this._cancel)
            {
                this.RaiseCancelEvent(this._progress, this._dataCount, this._phase);
                return;
            }

            this._phase = 1;
            this.Phase2(db);
            this.Log("変換終了", "JET");

            if (this._cancel)
            {
                this.RaiseCancelEvent(this._progress, this._dataCount, this._phase);
                return;
            }

            this._phase = 2;
            this.Phase3(db);
            this.Log("出力終了", "JET");

            if (this._cancel)
            {
                this.RaiseCancelEvent(this._progress, this._dataCount, this._phase);
                return;
            }

            this.RaiseCompleteEvent(this._progress, this._dataCount, this._phase);
        }

        /// <summary>
        /// Empties tt_list and tm_todohuken, calls DownloadPref, then imports each input file in
        /// turn. The loop keeps going after a cancel or trial end; Import returns early only for
        /// TrialEnd.
        /// </summary>
        private void Phase1(DbUtil db)
        {
            this._progress = 0;
            this._dataCount = 0;

            //ワークテーブル　データ消去
            db.ExecuteNonQuery("DELETE * FROM tt_list");
            db.Commit();

            //都道府県市区町村　データ消去
            db.ExecuteNonQuery("DELETE * FROM tm_todohuken");
            db.Commit();

            DownloadPref(db);

            foreach (ListoolFile file in this._cond.FromFiles)
            {
                using (Stream stream = File.OpenRead(file.FullName))
                {
                    this.Import(file, stream, db);
                    // Resets the counter so progress for the next file starts at zero.
                    this._progress = 0;
                }
            }

            // Runs once after every file has been handled, even when the import stopped on cancel
            // or trial end.
            this.MakeAllIndex(db);
        }

        /// <summary>
        /// Reads the stream one CSV row at a time. The first row left after skipping becomes the
        /// header: it names the input columns and triggers the parameter setup for Q_追加. Every
        /// later row is inserted and committed as one tt_list record.
        /// </summary>
        private void Import(ListoolFile file, Stream stream, DbUtil db)
        {
            //トライアル終了
            if (this.TrialEnd == true)
            {
                return;
            }

            //一行づつ読み込んでワークのDBに保存
            CSVReader reader = new CSVReader(stream, file.FileEncoding, file.FileType);

            String[] titleNames = null;
            String[] rowDatas = null;

            // Starts at -1 so the first counted row gets 0 and is taken as the header. Skipped
            // rows are never counted, so an empty or blank leading row cannot become the header.
            int lineCount = -1;

            SqlUtil sql = new SqlUtil();

            DbParameterCollection prms = null;
            db.InitCommand("Q_追加", System.Data.CommandType.StoredProcedure);

            while (true)
            {
                rowDatas = reader.ReadLine();

                if (rowDatas == null)
                {
                    break;
                }
                //空行
                if (rowDatas.Length == 0)
                {
                    continue;
                }

                //空白行除去チェック
                if (this._cond.OptionDelKuhakuGyo == true)
                {
                    // A row counts as blank only when StringUtil.IsKara holds for every cell; a
                    // single non-empty cell keeps it.
                    Boolean kuhakuRow = true;
                    foreach (String data in rowDatas)
                    {
                        if (StringUtil.IsKara(data) == false)
                        {
                            kuhakuRow = false;
                            break;
                        }
                    }

                    if (kuhakuRow == true)
                    {
                        continue;
                    }
                }

                lineCount++;

                //タイトル名
                if (lineCount == 0)
                {
                    titleNames = rowDatas;

                    // Parameters are rebuilt at each file's header because InitCommand runs once
                    // per file. Order matters: the first TT_LIST_MAX_COL_COUNT2 entries are COL1
                    // onward, so prms[i] is COL(i+1) in the data branch. MATCH_KEY, IS_MATCH and
                    // PHASE follow and keep their initial values for every row.
                    db.RemoveCommandParams();

                    for (int i = 0; i < AppConst.TT_LIST_MAX_COL_COUNT2; i++)
                    {
                        db.AddCommandParam("@COL" + (i + 1), null, System.Data.DbType.String, System.Data.ParameterDirection.Input);
                    }

                    db.AddCommandParam("@MATCH_KEY", null, System.Data.DbType.String, System.Data.ParameterDirection.Input);
                    db.AddCommandParam("@IS_MATCH", false, System.Data.DbType.Boolean, System.Data.ParameterDirection.Input);
                    db.AddCommandParam("@PHASE", false, System.Data.DbType.Int32, System.Data.ParameterDirection.Input);
                    prms = db.GetCommandParams();
                }
                //タイトル行以外
                else
                {
                    // For a licence that is not a product licence, the 1001st data row sets
                    // TrialEnd and returns before it is inserted. At most 1000 rows are stored
                    // over all files.
                    this._importCount++;

                    if (this._licence.IsProduct == false && this._importCount > 1000)
                    {
                        this.TrialEnd = true;
                        return;
                    }

                    //データ
                    for (int i = 0; i < AppConst.TT_LIST_MAX_COL_COUNT2; i++)
                    {
                        // Every work column from COL1 to COL(TT_LIST_MAX_COL_COUNT2) gets a value,
                        // possibly DBNull, built from the header and this row.
                        prms[i].Value = this.GetMatchColValue(i + 1, titleNames, rowDatas, file.FileName);
                    }

                    // Committing after each insert means rows already imported stay in tt_list
                    // when the loop stops on cancel or trial end.
                    db.ExecuteNonQuery();
                    db.Commit();

                    this._progress++;

                    //プログレス画面表示更新
                    if (this._progress % this.GetImportProgressCount() == 0)
                    {
                        this.RaiseProgressEvent(file.FileName + "をインポート中...", this._progress, this._dataCount, this._phase);
                        Application.DoEvents();
                    }

                    if (this._cancel == true)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the value for work column COL&lt;colNum&gt;. Columns set to receive the file name
        /// get the file name. Columns with no mapped input columns get DBNull. Any other column
        /// gets the cells of every header that matches a mapped name, joined with no separator in
        /// mapping order. For example, if the mapped names are A then B and the header is A, B, C
        /// with the row x, y, z, the value is "xy".
        /// </summary>
        private object GetMatchColValue(int colNum, String[] titleNames, String[] rowDatas, String fileName)
        {
            String matchColName = "COL" + colNum;

            //ファイル名の場合、ファイル名を返す
            if (this._colNamesDbFileName.Contains(matchColName) == true)
            {
                return fileName;
            }

            if (this._colDbToInColumns.ContainsKey(matchColName) == false)
            {
                return DBNull.Value;
            }

            List<InColumn> inColumns = this._colDbToInColumns[matchColName];

            String inColumnName = null;

            //処理１（入力columnからタイトル行探して一致を拾って値作成）
            StringBuilder colValue = new StringBuilder();
            for(int outNameIndex = 0;outNameIndex < inColumns.Count;outNameIndex++)
            {
                for (int inNameIndex = 0; inNameIndex < inColumns[outNameIndex].ColumnNames.Count; inNameIndex++)
                { 
                    inColumnName = inColumns[outNameIndex].ColumnNames[inNameIndex];

                    //一致したものを追加
                    for (int i = 0; i < titleNames.Length; i++)
                    {
                        // A name that appears twice in the header appends both cells. A match
                        // beyond the end of a short row adds nothing.
                        if (inColumnName == titleNames[i])
                        {
                            if (i < rowDatas.Length)
                            {
                                colValue.Append(rowDatas[i]);
                            }
                        }
                    }
                }
            }

            //対象列名は重複削除されないので、nullは返さずにString.Emptyを返す。
            if (colValue.Length == 0)
            {
                // Only a column that an entry of OptionRemoveDuplColumns maps to gets the empty
                // string. Every other empty result is stored as DBNull.
                foreach(String outColName in this._cond.OptionRemoveDuplColumns)
                {
                    if(this._colOutToDbNames[outColName] == matchColName)
                    {
                        return colValue.ToString();
                    }
                }

                return DBNull.Value;
            }

            String matchValue = colValue.ToString();

            //外字のみチェックの場合
            if (this._colNamesDbGaiji.Contains(matchColName) == true)
            {
                matchValue = StringUtil.GetGaijiOnly(matchValue);
            }

            return  matchValue;
        }

        /// <summary>
        /// Reads every tt_list row into a dictionary and runs the enabled conversions on it through
        /// Phase2Sub. When Phase2Sub reports an update, the row is written back by two stored
        /// queries keyed by ID. Q_更新1 covers COL1 to COL(TT_LIST_MAX_COL_COUNT1) and Q_更新2 covers
        /// the rest up to TT_LIST_MAX_COL_COUNT2. Each of the two DbUtil objects built from db
        /// keeps one prepared command, while db itself runs the count and the reader.
        /// </summary>
        private void Phase2(DbUtil db)
        {
            Dictionary<String, Object> rec = null;

            DbUtil dbUpdate1 = new DbUtil(db);
            DbUtil dbUpdate2 = new DbUtil(db);

            this._progress = 0;

            dbUpdate1.InitCommand("Q_更新1", System.Data.CommandType.StoredProcedure);
            dbUpdate2.InitCommand("Q_更新2", System.Data.CommandType.StoredProcedure);

            dbUpdate1.RemoveCommandParams();

            // The COL parameters come first and @ID last. Phase2Update1 sets the COL values by
            // position and @ID by name.
            for (int i = 0; i < AppConst.TT_LIST_MAX_COL_COUNT1; i++)
            {
                dbUpdate1.AddCommandParam("@COL" + (i + 1), null, System.Data.DbType.String, System.Data.ParameterDirection.Input);
            }

            dbUpdate1.AddCommandParam("@ID", null, System.Data.DbType.Int32, System.Data.ParameterDirection.Input);
            DbParameterCollection prmsUpdate1 = dbUpdate1.GetCommandParams();

            dbUpdate2.RemoveCommandParams();

            // Q_更新2 starts at COL(TT_LIST_MAX_COL_COUNT1 + 1), so Phase2Update2 uses index i -
            // TT_LIST_MAX_COL_COUNT1. For example, if TT_LIST_MAX_COL_COUNT1 were 3, COL4 would be
            // at index 0.
            for (int i = AppConst.TT_LIST_MAX_COL_COUNT1; i < AppConst.TT_LIST_MAX_COL_COUNT2; i++)
            {
                dbUpdate2.AddCommandParam("@COL" + (i + 1), null, System.Data.DbType.String, System.Data.ParameterDirection.Input);
            }

            dbUpdate2.AddCommandParam("@ID", null, System.Data.DbType.Int32, System.Data.ParameterDirection.Input);
            DbParameterCollection prmsUpdate2 = dbUpdate2.GetCommandParams();

            String sql = "SELECT COUNT(*) FROM TT_LIST";


            // The total row count becomes the denominator for this phase's progress events.
            this._dataCount = (int)db.ExecuteScalar(sql);

            sql = "SELECT * FROM TT_LIST";
            using (DbDataReader reader = db.ExecuteReader(sql))
            {
                while (reader.Read() == true)
                {
                    rec = DbUtil.GetRecordData(reader);

                    // Phase2Sub returns true whenever any conversion is enabled, whether or not
                    // the row changed. In practice either every row is written back or none is.
                    if (this.Phase2Sub(rec) == true)
                    {
                        this.Phase2Update1(dbUpdate1, rec, prmsUpdate1);
                        this.Phase2Update2(dbUpdate2, rec, prmsUpdate2);
                    }

                    this._progress++;

                    //プログレス画面表示更新
                    if (this._progress % 1000 == 0)
                    {
                        RaiseProgressEvent("変換中 ", this._progress, this._dataCount, this._phase);
                        Application.DoEvents();
                    }

                    // On cancel, rows already written keep their converted values and the rest
                    // keep their imported values.
                    if (this._cancel == true)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the enabled conversions in a fixed order, each changing rec in place. A later step
        /// sees the results of earlier ones: Replace sees values after the telephone split, and Pre
        /// runs last. Returns whether any conversion ran.
        /// </summary>
        private Boolean Phase2Sub(Dictionary<String, Object> rec)
        {
            Boolean isUpdate = false;

            //都道府県系はセットで処理　都道府県を判定して登録、（書込み）
            if (this.NeedPref() || this._colNamesDbPostCode.Count > 0)
            {
                // Prefecture and postal code work both read the address from the first
                // address-designated column, and the Pref result is found once and shared. That
                // list must have an entry whenever either step is enabled.
                String siteiColName = this._colNamesDbAddressSitei[0];
                String siteiAddress = rec[siteiColName].ToString();
                Pref pref = this.Pref(siteiAddress);

                if (this.NeedPref())
                {
                    this.Pref(rec, pref);
                    isUpdate = true;
                }

                //都道府県郵便番号系の書込み
                if (this._colNamesDbPostCode.Count > 0)
                {
                    this.AddressToPostCode(rec, pref, siteiAddress);
                    isUpdate = true;
                }
            }

            //市区町村、市区町で分割
            if (this._colNamesDbAddrSplit1.Count > 0
                || this._colNamesDbAddrSplit2.Count > 0
                || this._colNamesDbAddrSplit3.Count > 0)
            {
                this.AddressSplit(rec);
                isUpdate = true;
            }

            //郵便番号から住所を取得
            if (this._colNamesDbAddress.Count > 0)
            {
                this.PostCodeToAddress(rec);
                isUpdate = true;
            }

            //電話番号で分割
            if (this._cond.OptionTelNoSplit == true)
            {
                this.TelNoSprit(rec);
                isUpdate = true;
            }

            //置き換え処理
            if (this._cond.OptionReplace == true)
            {
                this.Replace(rec);
                isUpdate = true;
            }

            //固定処理
            if (this._cond.OptionKotei == true)
            {
                this.Kotei(rec);
                isUpdate = true;
            }

            //会社名統一
            if (this._cond.OptionCompanyNameUnify == true)
            {
                this.CompanyNameUnify(rec);
                isUpdate = true;
            }

            //住所統一
            if (this._cond.OptionAddressUnify == true)
            {
                this.AddressUnify(rec);
                isUpdate = true;
            }

            //バルクキー
            if (this._cond.OptionBulk == true)
            {
                //ソートする際の都道府県と市区町村取得
                this.PreBulk(rec);
                isUpdate = true;
            }

            //バーコード変換
            if (this._colNamesDbBarcode.Count > 0)
            {
                this.CustomerBarcode(rec);
                isUpdate = true;
            }

            //前処理 キャストで書けないため。
            if (this._cond.OptionPre == true)
            {
                this.Pre(rec);
                isUpdate = true;
            }

            return isUpdate;
        }

        private void Phase2Update1(DbUtil db, Dictionary<String, Object> rec, DbParameterCollection dbUpdateParams)
        {
            //データ
            for (int i = 0; i < AppConst.TT_LIST_MAX_COL_COUNT1; i++)
            {
                String colName = "COL" + (i + 1);
                dbUpdateParams[i].Value = rec[colName];
            }

            dbUpdateParams["@ID"].Value = rec["ID"];

            db.ExecuteNonQuery();
            db.Commit();
        }

        /// <summary>
        /// Same as Phase2Update1 for the upper columns, running Q_更新2.
        /// </summary>
        private void Phase2Update2(DbUtil db, Dictionary<String, Object> rec, DbParameterCollection dbUpdateParams)
        {
            //データ
            for (int i = AppConst.TT_LIST_MAX_COL_COUNT1; i < AppConst.TT_LIST_MAX_COL_COUNT2; i++)
            {
                String colName = "COL" + (i + 1);
                dbUpdateParams[i - AppConst.TT_LIST_MAX_COL_COUNT1].Value = rec[colName];
            }

            dbUpdateParams["@ID"].Value = rec["ID"];

            db.ExecuteNonQuery();
            db.Commit();
        }

        /// <summary>
        /// Treats the output steps as progress units. _progress starts at 1 and is incremented
        /// after each step whether or not that step ran. With bulk grouping, bulk is reported at 2,
        /// count at 4, cross at 5 and main at 6 of 6. Without it, count is at 3, cross at 4 and
        /// main at 5 of 5. The filter and duplicate events come before _dataCount is reset, so they
        /// carry the Phase2 row total.
        /// </summary>
        private void Phase3(DbUtil db)
        {
            this._progress = 1;

            if (this._cond.OptionFilter == true)
            {
                this.RaiseProgressEvent("データ抽出中...", this._progress, this._dataCount, this._phase);
                Application.DoEvents();
                this.Filter(db);
            }

            this._progress++;

            if (this._cond.OptionRemoveDupl == true)
            {
                this.RaiseProgressEvent("重複削除中...", this._progress, this._dataCount, this._phase);
                Application.DoEvents();
                this.DeleteDupl(db);
            }

            // The count is taken after filtering and duplicate removal. Writing false into _cond
            // also turns the bulk columns and ordering off in OutputMain.
            if (NumberUtil.ParseInt(db.ExecuteScalar("SELECT COUNT(*) FROM tt_list")) < 2000)
            {
                this._cond.OptionBulk = false;
            }

            // Bulk grouping runs only when licence.IsHuji() holds and OptionBulk is still set
            // after the row-count check.
            if (this._licence.IsHuji() && this._cond.OptionBulk == true)
            {
                this._dataCount = 6;
                this.RaiseProgressEvent("バルク分け中...", this._progress, this._dataCount, this._phase);
                Application.DoEvents();
                this.Bulk(db);
                this._progress++;
            }
            else
            {
                this._dataCount = 5;
            }

            //プログレス画面表示更新
            this._progress++;

            if (this._cond.OptionCount == true)
            {
                this.RaiseProgressEvent("件数表出力中...", this._progress, this._dataCount, this._phase);
                Application.DoEvents();
                this.OutputCount(db, true);
            }

            //プログレス画面表示更新
            this._progress++;

            if (this._cond.OptionCross == true)
            {
                this.RaiseProgressEvent("クロス集計中...", this._progress, this._dataCount, this._phase);
                Application.DoEvents();
                this.OutputCross(db, true);
            }

            //プログレス画面表示更新
            this._progress++;

            this.RaiseProgressEvent("メイン表出力中...", this._progress, this._dataCount, this._phase);
            Application.DoEvents();

            this.OutputMain(db);
        }

        /// <summary>
        /// Builds a single DELETE with one condition per filter column. Match with an empty Filter
        /// removes null or empty values, and Delete with an empty Filter removes the others. Match
        /// with text removes values NOT LIKE the formatted Filter, plus NULLs, and Delete with text
        /// removes values LIKE it. When OptionFilterColumns is empty, no condition is added.
        /// </summary>
        private void Filter(DbUtil db)
        {
            SqlUtil sql = new SqlUtil();
            String columnName;
            Boolean and = false;

            //削除する行の条件なので、ANDの絞込み（すべて満たす行を残す）は条件をORで結ぶ
            if (this._cond.OptionFilterConbine == FilterConbine.Or)
            {
                and = true;
            }

            sql.Append("DELETE * FROM tt_list");

            foreach (ListToolColumnFilter column in this._cond.OptionFilterColumns)
            {
                columnName = this._colOutToDbNames[column.OutColumnName];

                if (StringUtil.IsKara(column.Filter))
                {
                    if (column.Type == FilterType.Match)
                    {
                        // IIf with IsNull turns NULL into an empty string, so one comparison
                        // covers both null and empty cells.
                        sql.Where(@"IIf(IsNull([" + columnName + @"]), """", [" + columnName + @"]) <> """"", and);
                    }
                    else
                    {
                        sql.Where(@"IIf(IsNull([" + columnName + @"]), """", [" + columnName + @"]) = """"", and);
                    }
                }
                else
                {
                    if (column.Type == FilterType.Match)
                    {
                        sql.Where("(", and);
                        sql.Append(columnName);
                        sql.Append(" NOT LIKE ");
                    }
                    else
                    {
                        sql.Where(columnName, and);
                        sql.Append(" LIKE ");
                    }

                    sql.Append(SqlUtil.FormatDbWhere(column.Filter, "", "%", "%"));

                    if (column.Type == FilterType.Match)
                    {
                        // NOT LIKE is never true for NULL, so rows with NULL in the column are
                        // added explicitly to the rows removed by a Match filter.
                        sql.Append(" OR ");
                        sql.Append(columnName);
                        sql.Append(" IS NULL");
                        sql.Append(")");
                    }
                }
            }

            db.ExecuteNonQuery(sql.GetSQL());
            db.Commit();
        }

        /// <summary>
        /// Fills tt_count with one row per distinct combination of the deduplication columns. The
        /// keys go into tt_count's COL1, COL2 and onward in order, and MAX(ID) goes into MAX_ID.
        /// Q_重複削除 then runs. For example, dedup columns mapped to COL5 and COL2 fill tt_count COL1
        /// and COL2 from them, grouped by COL5 and COL2.
        /// </summary>
        private void DeleteDupl(DbUtil db)
        {
            SqlUtil sql = new SqlUtil();
            StringBuilder sbColumns = new StringBuilder();
            StringBuilder sbColumnsSelect = new StringBuilder();
            StringBuilder sbColumnsGroupBy = new StringBuilder();
            String dbColumn;
            int i = 1;

            // Clearing tt_count first leaves only the groups from this run.
            db.ExecuteNonQuery("DELETE * FROM tt_count");
            db.Commit();

            foreach (String outColumn in this._cond.OptionRemoveDuplColumns)
            {
                dbColumn = "COL" + i;

                // The counter starts at 1, so a comma goes before every key except the first in
                // all three lists.
                if (i > 1)
                {
                    sbColumns.Append(",");
                    sbColumnsSelect.Append(",");
                    sbColumnsGroupBy.Append(",");
                }

                sbColumns.Append(dbColumn);

                sbColumnsSelect.Append(this._colOutToDbNames[outColumn]);

                sbColumnsGroupBy.Append(this._colOutToDbNames[outColumn]);

                i++;
            }

            sql.Append("INSERT INTO tt_count (");
            sql.Append(sbColumns.ToString());
            sql.Append(" ,MAX_ID");
            sql.Append(")");
            sql.Append("SELECT");
            sql.Append(sbColumnsSelect.ToString());
            sql.Append(" ,MAX(ID)");
            sql.Append("  FROM tt_list");
            sql.Append(" GROUP BY");
            sql.Append(sbColumnsGroupBy.ToString());
            db.ExecuteNonQuery(sql.GetSQL());
            db.Commit();

            db.ExecuteNonQuery("Q_重複削除", System.Data.CommandType.StoredProcedure);
            db.Commit();
        }

        /// <summary>
        /// Writes the header and every tt_list row to the output file. If an existing file cannot
        /// be removed by FileUtil.WaitDelete, it sets _cancel and writes nothing.
        /// </summary>
        private void OutputMain(DbUtil db)
        {
            //すでにファイルが存在している場合、削除を待つ
            if (FileUtil.WaitDelete(this._cond.ToFile.FullName) == false)
            {
                this._cancel = true;
                return;
            }

            using (StreamWriter writer = this.OpenWriter(this._cond.ToFile))
            {
                SqlUtil sql = new SqlUtil();
                CSVWriter csv = new CSVWriter(this._cond.ToFile.FileType);

                // Sorts by the bulk code first, then by the sort columns or by the bulk column.
                // Because every key adds a trailing comma, id always ends the list. For example,
                // with bulk on and sort keys mapped to COL3 descending and COL1, the order is the
                // bulk code column, COL3 DESC, COL1, id.
                sql.Append("SELECT * FROM tt_list order by ");

                if (this._licence.IsHuji() && this._cond.OptionBulk == true)
                {
                    sql.Append(this._colNameDbBulkCode);
                    sql.Append(",");
                }

                if (this._cond.OptionSort == true)
                {
                    foreach (ListToolColumnSort sortColumn in this._cond.OptionSortColumns)
                    {
                        sql.Append(this._colOutToDbNames[sortColumn.OutColumnName]);

                        if (sortColumn.Type == SortType.Dsc)
                        {
                            sql.Append(" DESC");
                        }
                        sql.Append(",");
                    }
                }
                else
                {
                    if (this._licence.IsHuji() && this._cond.OptionBulk == true)
                    {
                        sql.Append(this._colOutToDbNames[this._cond.OptionBulkColumn]);
                        sql.Append(",");
                    }
                }

                sql.Append("id");

                // With bulk on, two leading columns are added to the header to match the two
                // values written at the start of each row.
                if (this._licence.IsHuji() && this._cond.OptionBulk == true)
                {
                    csv.AddColumn("バルクキー");
                    csv.AddColumn("バルク件数");
                }

                foreach (ListToolColumnInfo column in this._cond.Columns)
                {
                    csv.AddColumn(column.OutColumnName);
                }
                writer.WriteLine(csv.GetLine());

                // Starting at "dummy" makes the first row's bulk code differ, so a group line
                // comes before it unless a code is literally "dummy". Whenever the code changes, a
                // line with the code, the count and one blank cell per configured column is
                // written.
                String sBulkBef = "dummy";
                String sBulkAft = "";

                using (DbDataReader ret = db.ExecuteReader(sql.GetSQL()))
                {
                    while (ret.Read() == true)
                    {
                        if (this._licence.IsHuji() && this._cond.OptionBulk == true)
                        {
                            sBulkAft = ret[this._colNameDbBulkCode].ToString();

                            if (sBulkAft != sBulkBef)
                            {
                                csv.Clear();
                                csv.AddColumn(ret[this._colNameDbBulkCode].ToString());
                                csv.AddColumn(ret[this._colNameDbBulkCount].ToString());
                                for (int i = 0; i < this._cond.Columns.Count; i++)
                                {
                                    csv.AddColumn("");
                                }
                                writer.WriteLine(csv.GetLine());
                            }
                        }

                        csv.Clear();

                        if (this._licence.IsHuji() && this._cond.OptionBulk == true)
                        {
                            csv.AddColumn(ret[this._colNameDbBulkCode].ToString());
                            csv.AddColumn(ret[this._colNameDbBulkCount].ToString());
                        }

                        foreach (ListToolColumnInfo column in this._cond.Columns)
                        {
                            csv.AddColumn(ret[this._colOutToDbNames[column.OutColumnName]].ToString());
                        }
                        writer.WriteLine(csv.GetLine());

                        // A cancel stops after the current row has been written, leaving the rows
                        // written so far in the file.
                        if (this._cancel == true)
                        {
                            break;
                        }

                        sBulkBef = sBulkAft;
                    }
                }
            }
        }

    }
}
