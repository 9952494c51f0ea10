/*
 * Runs a list-processing job against a SQLite working database in three phases. Phase 1 imports
 * delimited input files into tt_list. Phase 2 counts the rows. Phase 3 filters, removes
 * duplicates, optionally splits into bulks and writes the count, cross-tab and main output files.
 * Execute opens the SQLite file in the application-data folder plus two Jet databases backing the
 * Post and TelNoSpliter helpers, then ExecuteSub drives the phases in order, checking the shared
 * _cancel flag after each one. Each row is converted in memory by Phase2Sub during import, so the
 * conversion phase only counts rows. _progress, _dataCount and _phase are shared by all phases and
 * reported through the progress, cancel and complete events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

using Renraro.Common;
using Renraro.ListTool.DBPatch;

namespace Renraro.ListTool
{
    public class ListToolSQLite : ListToolBase
    {
        /// <summary>
        /// In Phase 1 this counts rows of the current file and also drives insert batching and
        /// commits; in Phase 3 it is a step index instead.
        /// </summary>
        private int _progress;
        /// <summary>
        /// Set by Phase2 to the tt_list row count, then overwritten in Phase3 with the number of
        /// output steps (5, or 6 with bulk).
        /// </summary>
        private int _dataCount;
        /// <summary>
        /// Counts data rows across all input files of the run; for a non-product licence the 1001st
        /// row ends the import.
        /// </summary>
        private int _importCount;
        /// <summary>
        /// 0 = import, 1 = conversion, 2 = output; passed with every progress, cancel and complete
        /// event.
        /// </summary>
        private int _phase;

        public override void Execute(ListToolCondition cond, LicenceInfo licence)
        {
            //条件
            _cond = cond;
            _licence = licence;
            TestLogger.Init();

            //ApplicationDataフォルダへSQLiteのファイルをコピーし利用する
            DBPatcher.CopyDbFile(AppConst.DB_LIST_TOOL_FILE_NAME_SQLITE, true, true);
            string dbFile = Path.Combine(AppConst.FOLDER_APPLICATION_DATA, AppConst.DB_LIST_TOOL_FILE_NAME_SQLITE);
            string telMdb = Path.Combine(AppConst.FOLDER_APPLICATION_DATA, AppConst.DB_TEL_SPLIT);
            string postMdb = Path.Combine(AppConst.FOLDER_APPLICATION_DATA, AppConst.DB_POST_FILE_NAME);
            // The three connections are nested so they are disposed in reverse order (postDb,
            // telDb, then db). _post and _tel keep using the Jet connections, so all work must
            // finish inside ExecuteSub.
            using (DbUtil db = new DbUtil(AppConst.DB_CONNECT_SQLITE + dbFile, AppConst.DB_PROVIDER_SQLITE, true))
            {
                using (DbUtil telDb = new DbUtil(AppConst.DB_CONNECT_JET + telMdb, AppConst.DB_PROVIDER_JET, false))
                {
                    using (DbUtil postDb = new DbUtil(AppConst.DB_CONNECT_JET + postMdb, AppConst.DB_PROVIDER_JET, false))
                    {
                        _post = new Post(postDb);
                        _tel = new TelNoSpliter(telDb);
                        ExecuteSub(db);
                    }
                }
            }
        }

        private void ExecuteSub(DbUtil db)
        {
            // PreMainPhase runs before any phase and before _phase is set.
            PreMainPhase(db);

            #region 取込
            _phase = 0;
            Log("開始", "SQLite");
            // A cancel is reported with the phase it stopped in; RaiseCompleteEvent is reached
            // only when no phase was cancelled.
            Phase1(db);
            Log("取込終了", "SQLite");
            if (_cancel)
            {
                RaiseCancelEvent(_progress, _dataCount, _phase);
                return;
            }
            #endregion

            #region 変換
            _phase = 1;
            Phase2(db);
            Log("変換終了", "SQLite");
            if (_cancel)
            {
                RaiseCancelEvent(_progress, _dataCount, _phase);
                return;
            }
            #endregion
            #region 出力
            _phase = 2;
            Phase3(db);
            Log("出力終了", "SQLite");
            if (_cancel)
            {
                RaiseCancelEvent(_progress, _dataCount, _phase);
                return;
            }
            #endregion

            RaiseCompleteEvent(_progress, _dataCount, _phase);
        }

        #region 取込み
        private void Phase1(DbUtil db)
        {
            _progress = 0;
            _dataCount = 0;
            // Both tables are emptied and committed before DownloadPref runs, so nothing from an
            // earlier run survives.
            db.ExecuteNonQuery("DELETE FROM tt_list");
            db.Commit();
            db.ExecuteNonQuery("DELETE FROM tm_todohuken");
            db.Commit();

            DownloadPref(db);

            foreach (ListoolFile lf in _cond.FromFiles)
            {
                using (Stream stream = File.OpenRead(lf.FullName))
                {
                    Import(lf, stream, db);
                    // Reset per file, so the 300-row batch boundaries and the progress count start
                    // again for every input file.
                    _progress = 0;
                }
            }

            // Indexes are built once, after every file has been inserted.
            MakeAllIndex(db);
        }

        private void Import(ListoolFile file, Stream stream, DbUtil db)
        {
            // Set by an earlier file that hit the trial limit; the remaining files are then
            // skipped entirely.
            if (TrialEnd)
            {
                return;
            }

            CSVReader reader = new CSVReader(stream, file.FileEncoding, file.FileType);
            string[] titles = null;
            string[] rowDatas = null;
            int lineNo = -1;
            Dictionary<string, object> rec = new Dictionary<string, object>();
            List<Dictionary<string, object>> recs = new List<Dictionary<string, object>>();

            #region ファイルをループ
            while (true)
            {
                rowDatas = reader.ReadLine();
                if (rowDatas == null)
                {
                    break;
                }
                if (rowDatas.Length == 0)
                {
                    continue;
                }
                if (_cond.OptionDelKuhakuGyo)
                {
                    bool blank = true;
                    foreach (string cs in rowDatas)
                    {
                        if (!(StringUtil.IsKara(cs)))
                        {
                            blank = false;
                            break;
                        }
                    }
                    if (blank)
                    {
                        continue;
                    }
                }
                #region 1行ループ
                lineNo++;
                if (lineNo == 0)
                {
                    titles = rowDatas;
                    continue;// まず一行目
                }

                _importCount++;
                // The limit is checked before the row is built, so row 1001 is not imported. Rows
                // already buffered in recs are still flushed after the loop.
                if (!(_licence.IsProduct) && _importCount > 1000)
                {
                    TrialEnd = true;
                    break;
                }

                rec = new Dictionary<string, object>();
                #region 取込み列ループ
                // Every mapped database column gets a value, using "" when nothing matches, so
                // each record has the same keys for GetInsertListSQL.
                foreach (string dbColName in _colDbToInColumns.Keys)
                {
                    rec[dbColName] = StringUtil.NullToKara(GetMatchColValue(dbColName, titles, rowDatas, file.FileName));
                }
                #endregion
                #region ファイル名列
                foreach (string dbColName in _colNamesDbFileName)
                {
                    rec[dbColName] = StringUtil.NullToKara(GetMatchColValue(dbColName, titles, rowDatas, file.FileName));
                }
                #endregion

                // Conversion is applied to the record before it is inserted; the returned flag is
                // not used here.
                Phase2Sub(rec);

                recs.Add(rec);
                // The check runs before _progress is incremented. The first flush therefore
                // happens at the 301st row and holds 301 records, and later flushes hold 300 each.
                // A commit needs _progress to be a multiple of both 300 and 10000, which first
                // happens at 30000.
                if (_progress != 0 && (_progress % 300 == 0))
                {
                    ExecuteInsert(db, AppCommon.GetInsertListSQL(recs, "tt_list"));
                    recs.Clear();
                    if (_progress % 10000 == 0)
                    {
                        db.Commit();
                    }
                }
                _progress++;
                if ((_progress % GetImportProgressCount()) == 0)
                {
                    RaiseProgressEvent(file.FileName + "をインポート中...", _progress, _dataCount, _phase);
                    // Lets pending window messages run during a long import.
                    Application.DoEvents();
                }
                if (_cancel)
                {
                    // The current row is already in recs, so on cancel it and the other buffered
                    // rows are still inserted and committed below.
                    break;
                }
                #endregion
            }
            #endregion
            // Flushes the final partial batch and commits, including after a trial stop or cancel.
            if (recs.Count > 0)
            {
                ExecuteInsert(db, AppCommon.GetInsertListSQL(recs, "tt_list"));
                db.Commit();
            }
        }

        private void ExecuteInsert(DbUtil db, StringBuilder sql)
        {
            // Nothing is executed when the generated INSERT text is empty.
            if (StringUtil.IsKara(sql.ToString()))
            {
                return;
            }
            db.ExecuteNonQuery(sql.ToString());
        }

        /// <summary>
        /// Builds a cell value for one database column from the current row. File-name columns get
        /// the file name. Otherwise, for every InColumn and each of its candidate names, every
        /// header equal to that name after trimming (null headers compare as "") contributes its
        /// cell. All matches are concatenated in order. For example, headers ["A","B","A"] with
        /// candidate "A" yield row[0]+row[2].
        /// </summary>
        private string GetMatchColValue(string dbColName, string[] titleNames, string[] rowDatas, string fileName)
        {
            if (_colNamesDbFileName.Contains(dbColName))
            {
                return fileName;
            }

            if (!(_colDbToInColumns.ContainsKey(dbColName)))
            {
                return "";
            }

            List<InColumn> inColumns = _colDbToInColumns[dbColName];
            string colName = null;
            StringBuilder sb = new StringBuilder();
            string ret;

            #region 取込み列数分ループ
            for (int i = 0; i < inColumns.Count; i++)
            {
                #region 列候補数分ループ
                for (int col = 0; col < inColumns[i].ColumnNames.Count; col++)
                {
                    colName = inColumns[i].ColumnNames[col];
                    for (int j = 0; j < titleNames.Length; j++)
                    {
                        // j < rowDatas.Length skips headers past the end of a short row instead of
                        // indexing out of range.
                        if (colName == StringUtil.NullToKara(titleNames[j]).Trim() && j < rowDatas.Length)
                        {
                            sb.Append(rowDatas[j]);
                        }
                    }
                }
                #endregion
            }
            #endregion

            if (sb.Length == 0)
            {
                foreach (string name in _cond.OptionRemoveDuplColumns)
                {
                    if (_colOutToDbNames[name] == dbColName)
                    {
                        return sb.ToString();
                    }
                }
                return "";
            }


            ret = sb.ToString();

            // For columns listed in _colNamesDbGaiji, the value is replaced by
            // StringUtil.GetGaijiOnly's result.
            if (_colNamesDbGaiji.Contains(dbColName))
            {
                ret = StringUtil.GetGaijiOnly(ret);
            }
            return ret;
        }
        #endregion

        #region 変換
        private void Phase2(DbUtil db)
        {
            string sql;
            long wk = 0;
            sql = "SELECT COUNT(*) FROM TT_LIST";
            // SQLite returns COUNT(*) as a 64-bit integer, so it is unboxed as long before
            // narrowing to int.
            wk = (long)db.ExecuteScalar(sql);

            _dataCount = (int)wk;
            // Progress equals the total, so this phase reports as finished immediately.
            _progress = _dataCount;
        }


        /// <summary>
        /// Applies the per-record conversions in a fixed order: prefecture and postcode lookup,
        /// address split, postcode to address, phone split, replace, fixed values, name and address
        /// unification, bulk preparation, barcode, sort preparation and Pre. Later steps see the
        /// output of earlier ones. Returns true if at least one step ran.
        /// </summary>
        private bool Phase2Sub(Dictionary<string, object> rec)
        {
            bool ret = false;

            #region 都道府県補正
            if (NeedPref() || _colNamesDbPostCode.Count > 0)
            {
                // Only the first address column is used. The pref result is computed once and
                // shared by the prefecture fix and the postcode lookup.
                string colName = _colNamesDbAddressSitei[0];
                string addrSitei = rec[colName].ToString();
                Pref pref = this.Pref(addrSitei);
                if (NeedPref())
                {
                    this.Pref(rec, pref);
                    ret = true;
                }
                if (_colNamesDbPostCode.Count > 0)
                {
                    AddressToPostCode(rec, pref, addrSitei);
                    ret = true;
                }
            }
            #endregion

            #region 住所２振り分け
            if (_colNamesDbAddrSplit1.Count > 0 || _colNamesDbAddrSplit2.Count > 0 ||
                _colNamesDbAddrSplit3.Count > 0)
            {
                AddressSplit(rec);
                ret = true;
            }
            #endregion

            #region 郵便番号→住所
            if (_colNamesDbAddress.Count > 0)
            {
                PostCodeToAddress(rec);
                ret = true;
            }
            #endregion

            #region 電話番号分割
            if (_cond.OptionTelNoSplit)
            {
                TelNoSprit(rec);
                ret = true;
            }
            #endregion


            #region 置換
            if (_cond.OptionReplace)
            {
                Replace(rec);
                ret = true;
            }
            #endregion

            #region 固定
            if (_cond.OptionKotei)
            {
                Kotei(rec);
                ret = true;
            }
            #endregion

            #region 名称事前統一
            if (_cond.OptionCompanyNameUnify)
            {
                CompanyNameUnify(rec);
                ret = true;
            }
            #endregion

            #region 住所事前統一
            if (_cond.OptionAddressUnify)
            {
                AddressUnify(rec);
                ret = true;
            }
            #endregion

            if (_cond.OptionBulk)
            {
                PreBulk(rec);
                ret = true;
            }

            if (_colNamesDbBarcode.Count > 0)
            {
                CustomerBarcode(rec);
                ret = true;
            }

            #region ソート事前処理
            if (_cond.OptionSort)
            {
                PreSort(rec);
                ret = true;
            }
            #endregion
            if (_cond.OptionPre)
            {
                Pre(rec);
                ret = true;
            }
            return ret;
        }

        private void Phase2Update(DbUtil db, Dictionary<string, object> rec, DbParameterCollection dbUpdateParams)
        {
            #region 列ループ
            for (int i = 0; i < AppConst.TT_LIST_MAX_COL_COUNT2; i++)
            {
                string colName = "COL" + (i + 1).ToString();
                dbUpdateParams[i].Value = rec[colName];
            }
            #endregion
            dbUpdateParams["@ID"].Value = rec["ID"];
            db.ExecuteNonQuery();
        }
        #endregion

        #region 出力
        private void Phase3(DbUtil db)
        {
            // Each step increments _progress whether or not it runs, so step indexes stay fixed.
            // With bulk: filter 1, dedup 2, bulk 2, count 4, cross 5, main 6 of 6. Without bulk:
            // count 3, cross 4, main 5 of 5.
            _progress = 1;

            // 抽出条件
            if (_cond.OptionFilter)
            {
                RaiseProgressEvent("データ抽出中...", _progress, _dataCount, _phase);
                Application.DoEvents();
                Filter(db);
            }

            _progress++;
            // 重複削除
            if (_cond.OptionRemoveDupl)
            {
                RaiseProgressEvent("重複削除中...", _progress, _dataCount, _phase);
                Application.DoEvents();
                DeleteDupl(db);
            }

            // Fewer than 2000 rows after filtering and deduplication turns bulk off in _cond
            // itself, which OutputMain also reads.
            if (NumberUtil.ParseInt(db.ExecuteScalar("SELECT COUNT(*) FROM tt_list")) < 2000)
            {
                _cond.OptionBulk = false;
            }

            // Bulk splitting needs both the option and an IsHuji licence.
            if (_licence.IsHuji() && _cond.OptionBulk)
            {
                _dataCount = 6;
                RaiseProgressEvent("バルク分け中...", _progress, _dataCount, _phase);
                Application.DoEvents();
                Bulk(db);
                _progress++;
            }
            else
            {
                _dataCount = 5;
            }


            _progress++;
            // 件数表出力
            if (_cond.OptionCount)
            {
                RaiseProgressEvent("件数表出力中...", _progress, _dataCount, _phase);
                Application.DoEvents();
                OutputCount(db, false);
            }

            _progress++;
            // クロス集計表出力
            if (_cond.OptionCross)
            {
                RaiseProgressEvent("クロス集計中...", _progress, _dataCount, _phase);
                Application.DoEvents();
                OutputCross(db, false);
            }

            _progress++;
            // メイン表出力
            RaiseProgressEvent("メイン表出力中...", _progress, _dataCount, _phase);
            Application.DoEvents();
            OutputMain(db);
        }


        #region 抽出条件
        private void Filter(DbUtil db)
        {
            SqlUtil sql = new SqlUtil();
            string colName;
            bool and = false;
            //削除する行の条件なので、ANDの絞込み（すべて満たす行を残す）は条件をORで結ぶ
            if (_cond.OptionFilterConbine == FilterConbine.Or)
            {
                and = true;
            }
            // Builds one DELETE that removes every row failing the filters. An empty filter with
            // Match deletes rows whose column is non-empty; without Match it deletes rows whose
            // column is empty. A non-empty Match filter deletes rows not containing the text, or
            // null. Otherwise it deletes rows containing the text.
            sql.Append("DELETE FROM tt_list");
            foreach (ListToolColumnFilter filter in _cond.OptionFilterColumns)
            {
                colName = _colOutToDbNames[filter.OutColumnName];
                if (StringUtil.IsKara(filter.Filter))
                {
                    if (filter.Type == FilterType.Match)
                    {
                        sql.Where("COALESCE(" + colName + ", '') <> ''", and);
                    }
                    else
                    {
                        sql.Where("COALESCE(" + colName + ", '') = \"\"", and);
                    }
                    continue;
                }
                if (filter.Type == FilterType.Match)
                {
                    // The parentheses keep "NOT LIKE … OR … IS NULL" together, so the inner OR
                    // does not mix with the AND/OR joining the filters.
                    sql.Where("(", and);
                    sql.Append(colName);
                    sql.Append(" NOT LIKE ");
                }
                else
                {
                    sql.Where(colName, and);
                    sql.Append(" LIKE ");
                }
                sql.Append(SqlUtil.FormatDbWhere(filter.Filter, "", "%", "%"));
                sql.Append(" ESCAPE '\\' ");
                if (filter.Type == FilterType.Match)
                {
                    sql.Append(" OR ");
                    sql.Append(colName);
                    sql.Append(" IS NULL");
                    sql.Append(")");
                }
            }
            db.ExecuteNonQuery(sql.GetSQL());
            db.Commit();
        }
        #endregion

        #region 重複削除
        /// <summary>
        /// Keeps one row per distinct combination of the chosen columns: the one with the highest
        /// ID, meaning the last imported. tt_count's COL1..COLn receive the chosen columns
        /// positionally together with MAX(ID). Then every tt_list row whose ID is not recorded
        /// there is deleted. For example, IDs 3, 7 and 9 sharing a key leave only 9.
        /// </summary>
        private void DeleteDupl(DbUtil db)
        {
            SqlUtil sql = new SqlUtil();
            StringBuilder insAll = new StringBuilder();
            StringBuilder selAll = new StringBuilder();
            string colName;
            int i = 1;
            #region 重複判定作成用カウントテーブル初期化
            // Emptied first, or MAX_IDs from an earlier run would protect rows from deletion.
            db.ExecuteNonQuery("DELETE FROM tt_count");
            db.Commit();
            #endregion
            #region 重複判定列数分ループ
            foreach (string name in _cond.OptionRemoveDuplColumns)
            {
                colName = "COL" + i.ToString();
                if (i > 1)
                {
                    insAll.Append(",");
                    selAll.Append(",");
                }
                insAll.Append(colName);
                selAll.Append(_colOutToDbNames[name]);
                i++;
            }
            #endregion
            #region 重複判定用SQL
            sql.Append("INSERT INTO tt_count (");
            sql.Append(insAll.ToString());
            sql.Append(" ,MAX_ID");
            sql.Append(")");
            sql.Append("SELECT");
            sql.Append(selAll.ToString());
            sql.Append(" ,MAX(ID)");
            sql.Append("  FROM tt_list");
            sql.Append(" GROUP BY");
            sql.Append(selAll.ToString());
            #endregion
            db.ExecuteNonQuery(sql.GetSQL());
            db.Commit();
            sql.Clear();
            sql.Append("DELETE FROM tt_list");
            sql.Where("ID NOT IN (SELECT MAX_ID FROM tt_count)");

            db.ExecuteNonQuery(sql.GetSQL(), CommandType.Text);
            db.Commit();
        }
        #endregion

        #region メイン出力
        private void OutputMain(DbUtil db)
        {
            // If the existing output file cannot be deleted, the job is marked cancelled, so
            // ExecuteSub raises the cancel event.
            if (!(FileUtil.WaitDelete(_cond.ToFile.FullName)))
            {
                _cancel = true;
                return;
            }

            using (StreamWriter sw = OpenWriter(_cond.ToFile))
            {
                SqlUtil sql = new SqlUtil();
                // ORDER BY is assembled as bulk code, then sort columns (date columns use their
                // dedicated sort columns), or the bulk column when no sort is set, and always id
                // last. The trailing comma of each item is closed by "id", and ties keep import
                // order.
                sql.Append("SELECT * FROM tt_list order by ");
                if (_licence.IsHuji() && _cond.OptionBulk)
                {
                    sql.Append(_colNameDbBulkCode);
                    sql.Append(",");
                }

                CSVWriter writer = new CSVWriter(_cond.ToFile.FileType);

                #region ソート定義
                if (_cond.OptionSort)
                {
                    foreach (ListToolColumnSort sortColumn in _cond.OptionSortColumns)
                    {
                        if (sortColumn.IsDate)
                        {
                            sql.Append(_colOutToSortDbNames[sortColumn.OutColumnName]);
                        }
                        else
                        {
                            sql.Append(_colOutToDbNames[sortColumn.OutColumnName]);
                        }
                        if (sortColumn.Type == SortType.Dsc)
                        {
                            sql.Append(" DESC");
                        }
                        sql.Append(",");
                    }
                }
                #endregion
                else if (_licence.IsHuji() && _cond.OptionBulk)
                {
                    sql.Append(_colOutToDbNames[_cond.OptionBulkColumn]);
                    sql.Append(",");
                }

                sql.Append("id");


                // With bulk, every line starts with two extra columns for the bulk key and count,
                // so header and data stay aligned.
                if (_licence.IsHuji() && _cond.OptionBulk)
                {
                    writer.AddColumn("バルクキー");
                    writer.AddColumn("バルク件数");
                }
                foreach (ListToolColumnInfo columnInfo in _cond.Columns)
                {
                    writer.AddColumn(columnInfo.OutColumnName);
                }
                sw.WriteLine(writer.GetLine());

                string bulkKey = "";
                // Starts different from any real key, so the first row opens a group unless its
                // code is literally "dummy".
                string oldBulkKey = "dummy";

                using (DbDataReader reader = db.ExecuteReader(sql.GetSQL()))
                {
                    while (reader.Read())
                    {
                        #region バルク時
                        if (_licence.IsHuji() && _cond.OptionBulk)
                        {
                            bulkKey = reader[_colNameDbBulkCode].ToString();
                            // When the key changes, a group line is written first: bulk code, bulk
                            // count, and one empty cell per output column.
                            if (bulkKey != oldBulkKey)
                            {
                                writer.Clear();
                                writer.AddColumn(reader[_colNameDbBulkCode].ToString());
                                writer.AddColumn(reader[_colNameDbBulkCount].ToString());
                                for (int i = 0; i < _cond.Columns.Count; i++)
                                {
                                    writer.AddColumn("");
                                }
                                sw.WriteLine(writer.GetLine());
                            }
                        }
                        #endregion
                        writer.Clear();
                        if (_licence.IsHuji() && _cond.OptionBulk)
                        {
                            writer.AddColumn(reader[_colNameDbBulkCode].ToString());
                            writer.AddColumn(reader[_colNameDbBulkCount].ToString());
                        }
                        foreach (ListToolColumnInfo columnInfo in _cond.Columns)
                        {
                            writer.AddColumn(reader[_colOutToDbNames[columnInfo.OutColumnName]].ToString());
                        }
                        sw.WriteLine(writer.GetLine());
                        if (_cancel)
                        {
                            // Returning here disposes the reader and writer, leaving the output
                            // file holding only the rows written so far.
                            return;
                        }
                        // Updated after the row is written, so the next row is compared with this
                        // row's key.
                        oldBulkKey = bulkKey;
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
