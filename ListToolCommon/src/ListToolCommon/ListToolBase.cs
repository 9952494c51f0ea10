/*
 * Reads the rows of a working table tt_list, whose data columns are named COL1, COL2 and so on,
 * cleans and enriches their values, then groups, counts and cross-tabulates them and writes the
 * results to CSV files. PreMainPhase first maps each configured output column to a positional
 * physical name and sorts that name into per-role lists. The per-record helpers then read and
 * write a Dictionary keyed by those physical names, and MakeAllIndex, Bulk, OutputCount and
 * OutputCross build SQL from the same names, so PreMainPhase must run before any of them. A single
 * _cancel flag, set by Cancel or by a failed file wait, is polled through CheckCancel. Prefecture
 * data is fetched from a web service into tm_todohuken, and PrefUtil is then initialized from the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common.IO;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Renraro.Common;
using System.Web;
using System.Data.Common;
using System.Runtime.Serialization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Renraro.ListTool.Common;

namespace Renraro.ListTool
{
    /// <summary>
    /// Holds no run logic of its own: Execute is empty, and _cond, _licence, _post and _tel are
    /// never assigned in this class, so a derived class must set them before it calls any helper
    /// that reads them.
    /// </summary>
    public class ListToolBase
    {
        #region 拡張時に触らないフィールド

        /// <summary>
        /// Subscribers receive message, progress, dataCount and phase exactly as passed to
        /// RaiseProgressEvent; the cancel and complete events carry the same three counters without
        /// a message.
        /// </summary>
        public delegate void ProgressEventHandler(string message, int progress, int dataCount, int phase);
        public event ProgressEventHandler OnProgress;

        public delegate void CancelEventHandler(int progress, int dataCount, int phase);
        public event CancelEventHandler OnCancel;

        public delegate void CompleteEventHandler(int progress, int dataCount, int phase);
        public event CompleteEventHandler OnComplete;

        public delegate void ErrorEventHandler(string message);
        public event ErrorEventHandler OnError;

        public bool TrialEnd = false;
        protected LicenceInfo _licence;
        protected ListToolCondition _cond;
        /// <summary>
        /// Set by Cancel and by OutputCount or OutputCross when their target file cannot be
        /// cleared. Read through CheckCancel, which GetJSON polls during its retry countdown.
        /// </summary>
        protected bool _cancel;
        /// <summary>
        /// Used for postcode lookup from an address, address lookup from a postcode, and the
        /// fallback address rewrite in Pref(string).
        /// </summary>
        protected Post _post;
        /// <summary>
        /// Used only by TelNoSpritSub, with the split style taken from _cond.OptionTelNoSplitType.
        /// </summary>
        protected TelNoSpliter _tel;
        public bool AutoExec = false;

        #endregion

        #region 名号付与のために内部管理しているフィールド

        /// <summary> 抽出条件の電話番号分割のため元データの電話番号列をtt_listにコピーした列名(「出力先設定」のためのリスト) </summary>
        protected List<string> _colNamesDbTelNoSitei = new List<string>();
        /// <summary> 抽出条件の郵便番号復元のため元データの郵便番号列をtt_listにコピーした列名(「出力先設定」のためのリスト) </summary>
        protected List<string> _colNamesDbPostCodeSitei = new List<string>();
        /// <summary> 抽出条件の住所統一のため元データの住所列をtt_listにコピーした列名(「出力先設定」のためのリスト) </summary>
        protected List<string> _colNamesDbAddressSitei = new List<string>();
        /// <summary> 抽出条件の社名統一のため元データの社名列をtt_listにコピーした列名(「出力先設定」のためのリスト) </summary>
        protected List<string> _colNamesDbCompanyNameSitei = new List<string>();
        /// <summary> 出力条件の件数付与列のtt_list上の列名 </summary>
        protected List<string> _colNamesDbCount = new List<string>();
        /// <summary> 出力条件の住所付与（都道府県コード）列のtt_list上の列名 </summary>
        protected List<string> _colNamesDbPrefCode = new List<string>();
        /// <summary> 出力条件の住所付与（都道府県名のみ）列のtt_list上の列名 </summary>
        protected List<string> _colNamesDbPrefNameOnly = new List<string>();
        /// <summary> 出力条件の住所付与（都道府県含む）列のtt_list上の列名 </summary>
        protected List<string> _colNamesDbPrefNameAll = new List<string>();
        /// <summary> 出力条件の郵便番号復元列のtt_list上の列名 </summary>
        protected List<string> _colNamesDbPostCode = new List<string>();
        /// <summary> 出力条件の住所記号分割列1のtt_list上の列名 </summary>
        protected List<string> _colNamesDbAddrSplit1 = new List<string>();
        /// <summary> 出力条件の住所記号分割列2のtt_list上の列名 </summary>
        protected List<string> _colNamesDbAddrSplit2 = new List<string>();
        /// <summary> 出力条件の住所記号分割列3のtt_list上の列名 </summary>
        protected List<string> _colNamesDbAddrSplit3 = new List<string>();
        /// <summary> 出力条件の住所付与列のtt_list上の列名 </summary>
        protected List<string> _colNamesDbAddress = new List<string>();
        /// <summary> 出力条件のファイル名付与列のtt_list上の列名 </summary>
        protected List<string> _colNamesDbFileName = new List<string>();
        /// <summary> 出力条件の外字マーク付き列のtt_list上の列名 </summary>
        protected List<string> _colNamesDbGaiji = new List<string>();
        /// <summary> バーコード文字列付与列のtt_list上の列名 </summary>
        protected List<string> _colNamesDbBarcode = new List<string>();
        /// <summary> 件数ファイル表示用列名リスト </summary>
        protected List<string> _colNamesCount = new List<string>();
        /// <summary> 複数行住所を１行住所に変換するためのtt_list上での列名。「先頭５桁区分」のもとになる</summary>
        protected string _colNameDbBulkPostCode5;
        /// <summary> 複数行住所を１行住所に変換するためのtt_list上での列名。「先頭３桁区分」のもとになる</summary>
        protected string _colNameDbBulkPostCode3;
        /// <summary> 複数行住所を１行住所に変換するためのtt_list上での列名。「先頭２桁区分」のもとになる</summary>
        protected string _colNameDbBulkPostCode2;
        /// <summary> 複数行住所を１行住所に変換するためのtt_list上での列名。</summary>
        protected string _colNameDbBulkCode;
        /// <summary> 複数行住所を１行住所に変換するためのtt_list上での列名</summary>
        protected string _colNameDbBulkCount;
        /// <summary> 出力ファイルの列名（論理名）とデータベース上の物理名の対応を保持したDictionary</summary>
        protected Dictionary<string, string> _colOutToDbNames = new Dictionary<string, string>();
        /// <summary> データベース上の物理名（出力列の後）とCSV等の文字列を保持したInColumnのDictionary</summary>
        protected Dictionary<string, List<InColumn>> _colDbToInColumns = new Dictionary<string, List<InColumn>>();
        /// <summary> 出力ファイルの列名（出力列の後）とデータベース上の物理名（日付文字列を数値化した後）の対応を保持したDictionary</summary>
        protected Dictionary<string, string> _colOutToSortDbNames = new Dictionary<string, string>();

        #endregion

        #region Event

        protected void RaiseProgressEvent(string message, int progress, int dataCount, int phase)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot make the call hit a null delegate. With no subscribers the event is
            // silently skipped. The three Raise methods below follow the same pattern.
            ProgressEventHandler handler = OnProgress;
            if (handler == null)
            {
                return;
            }
            handler(message, progress, dataCount, phase);
        }

        protected void RaiseCancelEvent(int progress, int dataCount, int phase)
        {
            CancelEventHandler handler = OnCancel;
            if (handler == null)
            {
                return;
            }
            handler(progress, dataCount, phase);
        }

        protected void RaiseCompleteEvent(int progress, int dataCount, int phase)
        {
            CompleteEventHandler handler = OnComplete;
            if (handler == null)
            {
                return;
            }
            handler(progress, dataCount, phase);
        }

        protected void RaiseErrorEvent(string message)
        {
            ErrorEventHandler handler = OnError;
            if (handler == null)
            {
                return;
            }
            handler(message);
        }

        /// <summary>
        /// PrefUtil.Init is called on the type, so the state it sets is static and shared by every
        /// instance. DownloadPref calls this only after tm_todohuken has been filled.
        /// </summary>
        protected void InitPrefUtil(DbUtil db) {
            PrefUtil.Init(db);
        }

        #endregion

        #region Name

        /// <summary>
        /// Empty in this class; a derived class overrides it to run a whole job from the given
        /// condition and licence.
        /// </summary>
        public virtual void Execute(ListToolCondition cond, LicenceInfo licence)
        {

        }

        /// <summary>
        /// Only sets the flag. Nothing stops at once; work halts only where code checks CheckCancel
        /// or _cancel, such as the GetJSON retry loop.
        /// </summary>
        public void Cancel()
        {
            _cancel = true;
        }

        #endregion

        #region 拡張ポイント

        /// <summary>
        /// Walks _cond.Columns in order and numbers them COL1, COL2 and so on. Each column joins at
        /// most one role list, chosen by the first flag that matches in the if/else chain, so a
        /// column flagged both IsPostCodeSitei and IsCount lands only in the postcode list.
        /// Example: three columns become COL1 to COL3; with OptionBulk the next five names, COL4 to
        /// COL8, go to the bulk columns; each date sort column then takes COL9 onward.
        /// </summary>
        protected void PreMainPhase(DbUtil db)
        {
            // 名号付与のためだけに使う「抽出条件」系と他の列名のリストを作る
            int iCol = 0;
            string dbColName;
            foreach (ListToolColumnInfo colInfo in _cond.Columns)
            {
                iCol++;
                // The physical name depends only on position, so reordering _cond.Columns changes
                // which COLn every output column maps to.
                dbColName = "COL" + iCol.ToString();
                if (colInfo.IsPostCodeSitei)
                {
                    _colNamesDbPostCodeSitei.Add(dbColName);
                }
                else if (colInfo.IsAddressSitei)
                {
                    _colNamesDbAddressSitei.Add(dbColName);
                }
                else if (colInfo.IsCompanyNameSitei)
                {
                    _colNamesDbCompanyNameSitei.Add(dbColName);
                }
                else if (colInfo.IsTelNoSitei)
                {
                    _colNamesDbTelNoSitei.Add(dbColName);
                }
                else if (colInfo.IsCount)
                {
                    _colNamesDbCount.Add(dbColName);
                    _colNamesCount.Add(colInfo.OutColumnName);
                }
                else if (colInfo.IsPrefCode)
                {
                    _colNamesDbPrefCode.Add(dbColName);
                }
                else if (colInfo.IsPrefNameOnly)
                {
                    _colNamesDbPrefNameOnly.Add(dbColName);
                }
                else if (colInfo.IsPrefNameAll)
                {
                    _colNamesDbPrefNameAll.Add(dbColName);
                }
                else if (colInfo.IsPostCode)
                {
                    _colNamesDbPostCode.Add(dbColName);
                }
                else if (colInfo.IsAddrSplit1)
                {
                    _colNamesDbAddrSplit1.Add(dbColName);
                }
                else if (colInfo.IsAddrSplit2)
                {
                    _colNamesDbAddrSplit2.Add(dbColName);
                }
                else if (colInfo.IsAddrSplit3)
                {
                    _colNamesDbAddrSplit3.Add(dbColName);
                }
                else if (colInfo.IsAddress)
                {
                    _colNamesDbAddress.Add(dbColName);
                }
                else if (colInfo.IsFileName)
                {
                    _colNamesDbFileName.Add(dbColName);
                }
                else if (colInfo.IsGaiji)
                {
                    _colNamesDbGaiji.Add(dbColName);
                }
                else if (colInfo.IsBarcode)
                {
                    _colNamesDbBarcode.Add(dbColName);
                }

                // A column with no InColumns gets no key in _colDbToInColumns at all, not an empty
                // list.
                foreach (InColumn inColInfo in colInfo.InColumns)
                {
                    if (!_colDbToInColumns.ContainsKey(dbColName))
                    {
                        _colDbToInColumns[dbColName] = new List<InColumn>();
                    }
                    _colDbToInColumns[dbColName].Add(inColInfo);
                }

                // Every column is mapped here, whether or not it has a role. If two columns share
                // an OutColumnName, the later one overwrites the earlier mapping.
                _colOutToDbNames[colInfo.OutColumnName] = dbColName;
            }
            
            // The five bulk names are mapped to themselves, so MakeIndex and other lookups through
            // _colOutToDbNames also work when the physical name is passed where an output name is
            // expected.
            if (_cond.OptionBulk)
            {
                iCol++;
                dbColName = "COL" + iCol.ToString();
                _colNameDbBulkPostCode5 = dbColName;
                _colOutToDbNames[dbColName] = dbColName;
                iCol++;
                dbColName = "COL" + iCol.ToString();
                _colNameDbBulkPostCode3 = dbColName;
                _colOutToDbNames[dbColName] = dbColName;
                iCol++;
                dbColName = "COL" + iCol.ToString();
                _colNameDbBulkPostCode2 = dbColName;
                _colOutToDbNames[dbColName] = dbColName;
                iCol++;
                dbColName = "COL" + iCol.ToString();
                _colNameDbBulkCode = dbColName;
                _colOutToDbNames[dbColName] = dbColName;
                iCol++;
                dbColName = "COL" + iCol.ToString();
                _colNameDbBulkCount = dbColName;
                _colOutToDbNames[dbColName] = dbColName;
            }

            // Each date sort column gets an extra COLn that PreSort fills with zero-padded date
            // text. MakeIndex indexes that copy instead of the raw column.
            if (_cond.OptionSort)
            {
                foreach (ListToolColumnSort colInfo in _cond.OptionSortColumns)
                {
                    if (colInfo.IsDate)
                    {
                        iCol++;
                        dbColName = "COL" + iCol.ToString();
                        _colOutToSortDbNames[colInfo.OutColumnName] = dbColName;
                    }
                }
            }

            // The list runs from 九十九 down to 一 so that ReplaceAddressNum tries longer numerals
            // first. Otherwise, for example, the 三 inside 二十三 would be replaced before 二十三 as a
            // whole. ReplaceAddressNum pairs entry i with the number Count − i, so the first entry
            // stands for 99.
            _tikans.Add("九十九");
            _tikans.Add("九十八");
            _tikans.Add("九十七");
            _tikans.Add("九十六");
            _tikans.Add("九十五");
            _tikans.Add("九十四");
            _tikans.Add("九十三");
            _tikans.Add("九十二");
            _tikans.Add("九十一");
            _tikans.Add("九十");
            _tikans.Add("八十九");
            _tikans.Add("八十八");
            _tikans.Add("八十七");
            _tikans.Add("八十六");
            _tikans.Add("八十五");
            _tikans.Add("八十四");
            _tikans.Add("八十三");
            _tikans.Add("八十二");
            _tikans.Add("八十一");
            _tikans.Add("八十");
            _tikans.Add("七十九");
            _tikans.Add("七十八");
            _tikans.Add("七十七");
            _tikans.Add("七十六");
            _tikans.Add("七十五");
            _tikans.Add("七十四");
            _tikans.Add("七十三");
            _tikans.Add("七十二");
            _tikans.Add("七十一");
            _tikans.Add("七十");
            _tikans.Add("六十九");
            _tikans.Add("六十八");
            _tikans.Add("六十七");
            _tikans.Add("六十六");
            _tikans.Add("六十五");
            _tikans.Add("六十四");
            _tikans.Add("六十三");
            _tikans.Add("六十二");
            _tikans.Add("六十一");
            _tikans.Add("六十");
            _tikans.Add("五十九");
            _tikans.Add("五十八");
            _tikans.Add("五十七");
            _tikans.Add("五十六");
            _tikans.Add("五十五");
            _tikans.Add("五十四");
            _tikans.Add("五十三");
            _tikans.Add("五十二");
            _tikans.Add("五十一");
            _tikans.Add("五十");
            _tikans.Add("四十九");
            _tikans.Add("四十八");
            _tikans.Add("四十七");
            _tikans.Add("四十六");
            _tikans.Add("四十五");
            _tikans.Add("四十四");
            _tikans.Add("四十三");
            _tikans.Add("四十二");
            _tikans.Add("四十一");
            _tikans.Add("四十");
            _tikans.Add("三十九");
            _tikans.Add("三十八");
            _tikans.Add("三十七");
            _tikans.Add("三十六");
            _tikans.Add("三十五");
            _tikans.Add("三十四");
            _tikans.Add("三十三");
            _tikans.Add("三十二");
            _tikans.Add("三十一");
            _tikans.Add("三十");
            _tikans.Add("二十九");
            _tikans.Add("二十八");
            _tikans.Add("二十七");
            _tikans.Add("二十六");
            _tikans.Add("二十五");
            _tikans.Add("二十四");
            _tikans.Add("二十三");
            _tikans.Add("二十二");
            _tikans.Add("二十一");
            _tikans.Add("二十");
            _tikans.Add("十九");
            _tikans.Add("十八");
            _tikans.Add("十七");
            _tikans.Add("十六");
            _tikans.Add("十五");
            _tikans.Add("十四");
            _tikans.Add("十三");
            _tikans.Add("十二");
            _tikans.Add("十一");
            _tikans.Add("十");
            _tikans.Add("九");
            _tikans.Add("八");
            _tikans.Add("七");
            _tikans.Add("六");
            _tikans.Add("五");
            _tikans.Add("四");
            _tikans.Add("三");
            _tikans.Add("二");
            _tikans.Add("一");
        }

        /// <summary>
        /// Creates one index per enabled option, numbered in a fixed order: duplicate removal,
        /// count, sort, cross, then the four bulk indexes. Example: with only count and sort
        /// enabled, count gets tt_list_index1 and sort gets tt_list_index2. The same set is cleared
        /// and refilled before each index.
        /// </summary>
        protected void MakeAllIndex(DbUtil db)
        {
            HashSet<ListToolColumnSort> colNames = new HashSet<ListToolColumnSort>();
            int iIndex = 0;

            // 重複レコード削除のためインデックス付与
            if (_cond.OptionRemoveDupl)
            {
                // 重複レコード削除のためだけに使うインデックス
                colNames.Clear();
                foreach (string colName in _cond.OptionRemoveDuplColumns)
                {
                    colNames.Add(new ListToolColumnSort(colName, SortType.Asc));
                }
                iIndex++;
                MakeIndex(colNames, iIndex, db);
            }

            // 件数付与をするときインデックス付与
            if (_cond.OptionCount)
            {
                // 件数付与をやるためだけに使うインデックス
                colNames.Clear();
                foreach (string colName in _cond.OptionCountColumns)
                {
                    colNames.Add(new ListToolColumnSort(colName, SortType.Asc));
                }
                iIndex++;
                MakeIndex(colNames, iIndex, db);
            }

            // ソートするときインデックス付与
            if (_cond.OptionSort)
            {
                // ソートをやるためだけに使うインデックス
                colNames.Clear();
                foreach (ListToolColumnSort colInfo in _cond.OptionSortColumns)
                {
                    colNames.Add(colInfo);
                }
                iIndex++;
                MakeIndex(colNames, iIndex, db);
            }

            // クロス集計をするときインデックス付与
            if (_cond.OptionCross)
            {
                // クロス集計をやるためだけに使うインデックス
                colNames.Clear();
                // Cross aggregation groups by row then column, so the index lists them in that
                // order.
                colNames.Add(new ListToolColumnSort(_cond.OptionCrossRow, SortType.Asc));
                colNames.Add(new ListToolColumnSort(_cond.OptionCrossColumn, SortType.Asc));
                iIndex++;
                MakeIndex(colNames, iIndex, db);
            }

            // １行まとめるときインデックス付与
            if (_cond.OptionBulk)
            {
                // まとめる元の郵便番号列のインデックス
                colNames.Clear();
                // Bulk adds four indexes: the source postcode column, then the 5-, 3- and 2-digit
                // prefix columns that Bulk groups by, one index each.
                colNames.Add(new ListToolColumnSort(_cond.OptionBulkColumn, SortType.Asc));
                iIndex++;
                MakeIndex(colNames, iIndex, db);
                // 先頭５桁、３桁、２桁でまとめるためだけに使うインデックス
                colNames.Clear();
                colNames.Add(new ListToolColumnSort(_colNameDbBulkPostCode5, SortType.Asc));
                iIndex++;
                MakeIndex(colNames, iIndex, db);
                colNames.Clear();
                colNames.Add(new ListToolColumnSort(_colNameDbBulkPostCode3, SortType.Asc));
                iIndex++;
                MakeIndex(colNames, iIndex, db);
                colNames.Clear();
                colNames.Add(new ListToolColumnSort(_colNameDbBulkPostCode2, SortType.Asc));
                iIndex++;
                MakeIndex(colNames, iIndex, db);
            }
        }

        protected void MakeIndex(HashSet<ListToolColumnSort> colNames, int index, DbUtil db)
        {
            // Builds a statement such as CREATE INDEX tt_list_index2 ON tt_list(COL3,COL5 DESC)
            // and commits it right away. Each OutColumnName must already be in _colOutToDbNames,
            // or in _colOutToSortDbNames for date columns; otherwise the lookup throws
            // KeyNotFoundException.
            StringBuilder sb = new StringBuilder();
            int iCol = 0;

            sb.Append("CREATE INDEX tt_list_index" + index.ToString() + " ON tt_list(");
            foreach (ListToolColumnSort colInfo in colNames)
            {
                if (iCol > 0)
                {
                    sb.Append(",");
                }
                if (colInfo.IsDate)
                {
                    // Date columns are indexed by their normalized copy, which exists only for
                    // columns that PreMainPhase saw among the sort columns.
                    sb.Append(_colOutToSortDbNames[colInfo.OutColumnName]);
                }
                else
                {
                    sb.Append(_colOutToDbNames[colInfo.OutColumnName]);
                }
                if (colInfo.Type == SortType.Dsc)
                {
                    sb.Append(" DESC");
                }
                iCol++;
            }
            sb.Append(")");
            db.ExecuteNonQuery(sb.ToString());
            db.Commit();
        }

        protected void Pref(Dictionary<string, object> rec, Pref pref)
        {
            // A null pref blanks every prefecture output column with "" rather than leaving the
            // keys missing from rec, so each record carries the same set of keys.
            if (pref == null)
            {
                foreach (string dbColName in _colNamesDbPrefCode)
                {
                    rec[dbColName] = "";
                }
                foreach (string dbColName in _colNamesDbPrefNameOnly)
                {
                    rec[dbColName] = "";
                }
                foreach (string dbColName in _colNamesDbPrefNameAll)
                {
                    rec[dbColName] = "";
                }
                return;
            }

            // Every column in a role list receives the same value: Code, Name, or FullAddress as
            // set by Pref(string).
            foreach (string dbColName in _colNamesDbPrefCode)
            {
                rec[dbColName] = pref.Code;
            }
            foreach (string dbColName in _colNamesDbPrefNameOnly)
            {
                rec[dbColName] = pref.Name;
            }
            foreach (string dbColName in _colNamesDbPrefNameAll)
            {
                rec[dbColName] = pref.FullAddress;
            }
        }

        protected Pref Pref(string address)
        {
            // First tries HuyoPref's form of the address. On a match, FullAddress becomes that
            // form. On a miss, and only when the licence reports IsHuji, the address is rewritten
            // by _post.GetFullAddress and matched again, and FullAddress becomes the rewritten
            // text. The method returns null when both tries fail, or when the first fails and the
            // licence is not IsHuji.
            string ha = PrefUtil.HuyoPref(address);
            Pref mPref = PrefUtil.GetPref(ha);

            if (mPref == null)
            {
                if (_licence.IsHuji())
                {
                    // 不揃いな住所を強引に昔の市区町村に変換してから都道府県付与する
                    // ただし、正しく付与できるかはDBのバージョンに依存する
                    address = _post.GetFullAddress(address);
                    mPref = PrefUtil.GetPref(address);
                    if (mPref == null)
                    {
                        return null;
                    }
                    mPref.FullAddress = address;
                }
            }
            else
            {
                mPref.FullAddress = ha;
            }
            return mPref;
        }

        protected void AddressToPostCode(Dictionary<string, object> rec, Pref pref, string address)
        {
            if (pref != null)
            {
                // Adds the prefecture name only when the address does not already start with it.
                // Example: name 大阪府 and address 大阪市北区 give 大阪府大阪市北区 before the lookup. The address
                // must not be null, since StartsWith is called on it.
                if (!address.StartsWith(pref.Name))
                {
                    address = pref.Name + address;
                }
            }
            string postCode = _post.GetPostCode(address);
            // The same postcode is written to every postcode output column.
            foreach (string dbColName in _colNamesDbPostCode)
            {
                rec[dbColName] = postCode;
            }
        }

        /// <summary>
        /// 住所記号分割のメインメソッド
        /// </summary>
        protected void AddressSplit(Dictionary<string, object> rec)
        {
            // Reads only the first address-designated column, so at least one must exist. An empty
            // list throws ArgumentOutOfRangeException. The three parts go to every column in the
            // matching split list.
            string colAddress = _colNamesDbAddressSitei[0];
            string val = rec[colAddress].ToString();

            string[] splitted;
            string[] prefs = new string[]{
                "北海道", "青森県", "岩手県", "秋田県", "山形県", "宮城県", "福島県", "新潟県", "栃木県", "群馬県", "茨城県", "埼玉県", "千葉県", "東京都", "神奈川県", "山梨県", "静岡県", "長野県", "富山県", "石川県", "福井県", "岐阜県", "愛知県", "三重県", "奈良県", "和歌山県", "滋賀県", "京都府", "大阪府", "兵庫県", "岡山県", "広島県", "鳥取県", "島根県", "山口県", "香川県", "徳島県", "愛媛県", "高知県", "福岡県", "佐賀県", "長崎県", "熊本県", "大分県", "宮崎県", "鹿児島県", "沖縄県"
            };
            // Names listed here are taken whole before the 郡 and suffix rules run. Without its
            // entry, 四日市市 would be cut at its first 市 as 四日市. 市原市 would not match on 市 at all,
            // because IndexOf finds the leading 市 at position 0, which the suffix rule rejects.
            string[] pattern21 = new string[]{
                "大和郡山市", "蒲郡市", "小郡市", "郡上市", "杵島郡大町町", "佐波郡玉村町", "柴田郡村田町", "四日市市", "廿日市市", "市原市", "市川市", "野々市市"
            };
            // Also matched as whole prefixes, and checked only when no pattern21 entry matched.
            string[] pattern23 = new string[]{
                "石狩市", "伊達市", "八戸市", "盛岡市", "奥州市", "南相馬市", "上越市", "姫路市", "宇陀市", "黒部市", "小諸市", "富山市", "岩国市", "周南市", "佐伯市", "西海市"
            };
            // Checked in this list order, not by earliest position. So for 甲町乙区 the 区 rule wins
            // and yields 甲町乙区, while for 甲市乙町 市 is checked before 町 and yields 甲市.
            string[] pattern26 = new string[]{
                "区", "市", "村", "町"
            };

            splitted = BunkatuJusyo(val, prefs, pattern21, pattern23, pattern26);

            foreach (string dbColName in _colNamesDbAddrSplit1)
            {
                rec[dbColName] = splitted[0];
            }
            foreach (string dbColName in _colNamesDbAddrSplit2)
            {
                rec[dbColName] = splitted[1];
            }
            foreach (string dbColName in _colNamesDbAddrSplit3)
            {
                rec[dbColName] = splitted[2];
            }
        }

        /// <summary>
        /// 住所記号分割のサブ処理
        /// </summary>
        private string[] BunkatuJusyo(string jusyo, string[] prefs, string[] pattern21, string[] pattern23, string[] pattern26)
        {
            // Returns prefecture, municipality and the remainder in slots 0 to 2; a part that is
            // not found stays "". Slot 3 is never filled. The steps run in order: strip the first
            // matching prefecture, try the pattern21 names, then pattern23, then the 郡 rule, then
            // the first suffix in pattern26. Each stage runs only if the one before found nothing.
            string[] sKekka = new string[4];
            sKekka[0] = "";
	        bool bRes;
            foreach (string sWorkPref in prefs)
	        {
		        if (jusyo.StartsWith(sWorkPref)) {
			        sKekka[0] = sWorkPref;
			        jusyo = jusyo.Substring(sWorkPref.Length);
                    break;
		        }
            }


            sKekka[1] = "";
            bRes = false;
            foreach (string sWork21 in pattern21) {
		        if (jusyo.StartsWith(sWork21)) {
			        sKekka[1] = sWork21;
			        jusyo = jusyo.Substring(sKekka[1].Length);
			        bRes = true;
                    break;
		        }
	        }

	        if (bRes == false) {
    	        foreach (string sWork23 in pattern23)
	            {
		            if (jusyo.StartsWith(sWork23)) {
			            sKekka[1] = sWork23;
			            jusyo = jusyo.Substring(sKekka[1].Length);
			            bRes = true;
                        break;
		            }
                }
	        }

	        if (bRes == false) {
                int n1 = jusyo.IndexOf('郡');
                int n2 = jusyo.IndexOf('町');
                int n3 = jusyo.IndexOf('村');
                int n4 = 0;

                // Example: for 甲郡乙町1, 郡 is at 1 and 町 at 3, so n4 = 3 and the municipality becomes
                // 甲郡乙町, leaving 1. A 郡 at position 0, or one with no 町 or 村 after it, leaves the
                // part empty, and the suffix rule runs next.
                if (n1 > 0)	// 「郡」があった場合
                {
                    if (n2 > n1)	// 「郡」の後に「町」があるのか？
                    {
                        n4 = n2;
                    }
                    if (n3 > n1)	// 「郡」の後に「村」があるのか？
                    {
                        // When both 町 and 村 follow 郡, the earlier of the two ends the
                        // municipality.
                        if(n4 == 0 || n4 > n3) {
                            n4 = n3;
                        }
                    }
                    if (n4 > n1)
                    {
                        sKekka[1] = jusyo.Substring(0, n4 + 1);
                    }
                    if(sKekka[1] != "") {
                        jusyo = jusyo.Substring(sKekka[1].Length);
                    }
                }
            }

            if (sKekka[1] == "") {
                int n = 0;
                foreach (string sWork26 in pattern26)
    	        {
        	        n = jusyo.IndexOf(sWork26);
		            // Requires n > 0, so a suffix character at position 0 is skipped and the
		            // search moves on to the next suffix in the list. Example: 横浜市中区本町1 finds 区 at
		            // 4 and yields 横浜市中区.
		            if (n > 0) {
			            sKekka[1] = jusyo.Substring(0, n + 1);
                        break;
		            }
                }

			    if (sKekka[1] != "") {
				    jusyo = jusyo.Substring(sKekka[1].Length);
			    }
            }

            sKekka[2] = jusyo;
            return sKekka;
        }

        protected void PostCodeToAddress(Dictionary<string, object> rec)
        {
            // Reads only the first postcode-designated column, so at least one must exist. The
            // looked-up address goes to every address output column.
            string colPostCode = _colNamesDbPostCodeSitei[0];
            string address = _post.GetAddress(rec[colPostCode].ToString());
            foreach(string dbColName in _colNamesDbAddress) {
                rec[dbColName] = address;
            }
        }

        protected void TelNoSprit(Dictionary<string, object> rec)
        {
            // Rewrites each phone-designated column in place. A null value in rec throws on
            // ToString.
            foreach (string dbColName in _colNamesDbTelNoSitei)
            {
                rec[dbColName] = TelNoSpritSub(rec[dbColName].ToString());
            }
        }

        protected string TelNoSpritSub(string str)
        {
            str = _tel.Split(str,  _cond.OptionTelNoSplitType);
            return str;
        }

        protected void Replace(Dictionary<string, object> rec)
        {
            string dbColName;
            // Rules apply in list order, and each one works on the result of the rule before it,
            // so several rules on the same column chain together.
            foreach (ListToolColumnReplace colInfo in _cond.OptionReplaceColumns)
            {
                dbColName = _colOutToDbNames[colInfo.OutColumnName];
                rec[dbColName] = ReplaceSub(rec[dbColName].ToString(), colInfo);
            }
        }

        protected string ReplaceSub(string str, ListToolColumnReplace colInfo)
        {
            // Three modes. With Reg set and From empty, To is the pattern and the value becomes
            // its first match or "": for example \d+ on abc123def45 gives 123. With Reg set and
            // From given, every match of From is replaced by To, with a null To treated as "".
            // Otherwise this is a plain String.Replace of all occurrences, which throws
            // ArgumentException when From is empty.
            if (colInfo.Reg)
            {
                if (StringUtil.IsKara(colInfo.From))
                {
                    Regex rex = new Regex(colInfo.To);
                    Match mtc = rex.Match(str);
                    if (mtc.Success)
                    {
                        str = mtc.Value;
                    }
                    else
                    {
                        str = "";
                    }
                }
                else
                {
                    Regex rex = new Regex(colInfo.From);
                    str = rex.Replace(str, StringUtil.NullToKara(colInfo.To));
                }
            }
            else
            {
                str = str.Replace(colInfo.From, colInfo.To);
            }

            return str;
        }

        protected void Kotei(Dictionary<string, object> rec)
        {
            string dbColName;
            // Rules apply in list order on the current value, so two rules on one column both take
            // effect.
            foreach (ListToolColumnKotei colInfo in _cond.OptionKoteiColumns)
            {
                dbColName = _colOutToDbNames[colInfo.OutColumnName];
                rec[dbColName] = KoteiSub(rec[dbColName].ToString(), colInfo);
            }
        }

        protected string KoteiSub(string str, ListToolColumnKotei colInfo)
        {
            // Basyo.Mae puts the fixed text in front; any other value appends it. Example: text
            // -01 appended to ABC gives ABC-01.
            switch (colInfo.HuyoBasyo)
            {
                case Basyo.Mae:
                    str = colInfo.Kotei + str;
                    break;
                default:
                    str = str + colInfo.Kotei;
                    break;
            }
            return str;
            
        }

        protected void CompanyNameUnify(Dictionary<string, object> rec)
        {
            // Rewrites each company-name-designated column in place.
            foreach (string dbColName in _colNamesDbCompanyNameSitei)
            {
                rec[dbColName] = CompanyNameUnifySub(rec[dbColName].ToString());
            }
        }

        /// <summary>
        /// 社名統一処理
        /// </summary>
        protected string CompanyNameUnifySub(string str)
        {
            // Each table row holds a bracketed short form, a full form and a single-character
            // symbol. The chosen mode picks two source slots and one target slot, and every
            // non-empty source is replaced by the target.
            CompanyNameUnifyType companyNameUnify = _cond.OptionCompanyNameUnifyType;

            // Row order matters in Kakko mode: 一般財団法人 is turned into (一財) before the 財団法人 row
            // could turn it into 一般(財). The same holds for 社団法人, 協同組合 and 独立行政法人, whose longer
            // forms come earlier in the table.
            string[,] syowakus = new string[,]{
                { "(地独)", "地方独立行政法人", "" },
                { "(特非)", "特定非営利活動法人", "" },
                { "(社協)", "社会福祉協議会", "" },
                { "(一財)", "一般財団法人", "" },
                { "(公財)", "公益財団法人", "" },
                { "(一社)", "一般社団法人", "" },
                { "(公社)", "公益社団法人", "" },
                { "(生協)", "生活協同組合", "" },
                { "(漁協)", "漁業協同組合", "" },
                { "(社福)", "社会福祉法人", "" },
                { "(独)", "独立行政法人", "" },
                { "(司)", "司法書士法人", "" },
                { "(共済)", "共済組合", "" },
                { "(協組)", "協同組合", "" },
                { "(株)", "株式会社", "㈱" },
                { "(有)", "有限会社", "㈲" },
                { "(資)", "合資会社", "" },
                { "(財)", "財団法人", "" },
                { "(社)", "社団法人", "" },
                { "(同)", "合同会社", "" },
                { "(名)", "合名会社", "" },
                { "(宗)", "宗教法人", "" },
                { "(弁)", "弁護士法人", "" },
                { "(税)", "税理士法人", "" },
                { "(相)", "相互会社", "" }
            };

            int[] fromTo = new int[2];
            int toIndex = 0;

            // Full-width brackets are turned into half-width ones first, so the bracketed forms in
            // the table also match input that uses full-width brackets.
            str = str.Replace("（株）", "(株)");
            str = str.Replace("（有）", "(有)");
            str = str.Replace("（資）", "(資)");
            str = str.Replace("（財）", "(財)");
            str = str.Replace("（社）", "(社)");
            str = str.Replace("（同）", "(同)");
            str = str.Replace("（名）", "(名)");
            str = str.Replace("（一財）", "(一財)");
            str = str.Replace("（公財）", "(公財)");
            str = str.Replace("（一社）", "(一社)");
            str = str.Replace("（公社）", "(公社)");
            str = str.Replace("（地独）", "(地独)");
            str = str.Replace("（独）", "(独)");
            str = str.Replace("（特非）", "(特非)");
            str = str.Replace("（宗）", "(宗)");
            str = str.Replace("（共済）", "(共済)");
            str = str.Replace("（協組）", "(協組)");
            str = str.Replace("（社協）", "(社協)");
            str = str.Replace("（生協）", "(生協)");
            str = str.Replace("（漁協）", "(漁協)");
            str = str.Replace("（社福）", "(社福)");
            str = str.Replace("（弁）", "(弁)");
            str = str.Replace("（司）", "(司)");
            str = str.Replace("（税）", "(税)");
            str = str.Replace("（相）", "(相)");

            // Full turns short forms and symbols into full names; Kakko turns full names and
            // symbols into short forms; any other type turns short forms and full names into
            // symbols. Example in the last mode: （株）ABC becomes (株)ABC, then ㈱ABC.
            if (companyNameUnify == CompanyNameUnifyType.Full)
            {
                fromTo[0] = 0;
                fromTo[1] = 2;
                toIndex = 1;
            }
            else if (companyNameUnify == CompanyNameUnifyType.Kakko)
            {
                fromTo[0] = 1;
                fromTo[1] = 2;
                toIndex = 0;
            }
            else
            {
                fromTo[0] = 0;
                fromTo[1] = 1;
                toIndex = 2;
            }
            
            for (int i = 0; i < syowakus.GetLength(0); i++)
            {
                foreach (int iFrom in fromTo)
                {
                    // Rows with an empty source or target are skipped, so in symbol mode only the
                    // 株 and 有 rows change anything.
                    if (StringUtil.IsKara(syowakus[i, iFrom]) || StringUtil.IsKara(syowakus[i, toIndex]))
                    {
                        continue;
                    }
                    str = str.Replace(syowakus[i, iFrom], syowakus[i, toIndex]);
                }
            }
            return str;
        }

        protected void AddressUnify(Dictionary<string, object> rec)
        {
            // Rewrites each address-designated column in place.
            foreach (string dbColName in _colNamesDbAddressSitei)
            {
                rec[dbColName] = AddressUnifySub(rec[dbColName].ToString());
            }
        }

        protected string AddressUnifySub(string str)
        {
            // Values for which StringUtil.IsKara is true come back unchanged.
            if (StringUtil.IsKara(str))
            {
                return str;
            }

            // Only the first space-separated token is normalized. The tokens are then joined with
            // half-width spaces, so full-width separators become half-width, and repeated spaces
            // survive as empty tokens. Example: 甲町1丁目2番3号, a full-width space, then ビル5F gives
            // 甲町1-2-3 ビル5F.
            string[] vals = str.Split(new char[] { ' ', '\u3000' });
            AddressUnifyType addressUnify = _cond.OptionAddressUnifyType;

            vals[0] = AddressUnifySubHyphen(vals[0]);

            StringBuilder sb = new StringBuilder();
            bool st = false;
            foreach (string val in vals)
            {
                if (st)
                {
                    sb.Append(' ');
                }
                sb.Append(val);
                st = true;
            }
            return sb.ToString();
        }

        protected string AddressUnifySubHyphen(string str)
        {
            // Trace for 甲町一丁目二番: no digit is found, so numIndex is 0. The last 丁目, at 3, becomes
            // -, giving 甲町一-二番. 番, at 5, lies after that and also becomes -, giving 甲町一-二-. The
            // trailing - is dropped, and ReplaceAddressNum then yields 甲町1-2.
            str = str.Replace("－", "-");
            str = StringUtil.ToHankakuNo(str);
            Regex rex = new Regex(@"\d");
            Match mtc = rex.Match(str);
            int numIndex = 0;
            if (mtc.Success)
            {
                numIndex = mtc.Index;
            }
            int iTyouIndex = str.LastIndexOf("丁目");
            if (iTyouIndex >= 0)
            {
                str = StringUtil.ReplaceOne(str, "丁目", "-", iTyouIndex);
            }
            else
            {
                // Without 丁目, the first digit position serves as the lower bound, so 番地 or 番 is
                // converted only when it appears after that digit.
                iTyouIndex = numIndex;
            }

            int iBanIndex = str.LastIndexOf("番地");
            if (iBanIndex > iTyouIndex)
            {
                str = StringUtil.ReplaceOne(str, "番地", "-", iBanIndex);
            }
            else
            {
                iBanIndex = str.LastIndexOf("番");
                if (iBanIndex > iTyouIndex)
                {
                    str = StringUtil.ReplaceOne(str, "番", "-", iBanIndex);
                }
                else
                {
                    iBanIndex = numIndex;
                }
            }

            int iGouIndex = str.LastIndexOf("号");
            // 号 is removed rather than replaced, and only when it comes after the 番 position found
            // above.
            if (iGouIndex > iBanIndex)
            {
                str = StringUtil.ReplaceOne(str, "号", "", iGouIndex);
            }

            // 最後に「-」で終わっていたら削除する
            if (str.EndsWith("-"))
            {
                str = str.Substring(0, str.Length - 1);
            }

            str = ReplaceAddressNum(str);
            return str;
        }

        /// <summary>
        /// Filled by PreMainPhase with the numerals 九十九 down to 一 and read only by
        /// ReplaceAddressNum.
        /// </summary>
        List<string> _tikans = new List<string>();

        /// <summary>
        /// Converts a numeral only where it touches a hyphen, as 二十三- or -二十三, into digits.
        /// Example: 甲町三-五 becomes 甲町3-5, because -五 is replaced when 五 comes up in the list and 三-
        /// when 三 does. A numeral with no hyphen next to it stays as it is.
        /// </summary>
        private string ReplaceAddressNum(string moto)
        {
            string replaced = moto;
            string src = null;
            string dest = null;

            int num = _tikans.Count;
            foreach (string tikan in _tikans)
            {
                src = tikan + "-";
                dest = num.ToString() + "-";
                replaced = replaced.Replace(src, dest);

                src = "-" + tikan;
                dest = "-" + num.ToString();
                replaced = replaced.Replace(src, dest);

                num--;
            }
            return replaced;
        }

        protected void PreBulk(Dictionary<string, object> rec)
        {
            // The three prefix keys are always written, as null first, so every record carries
            // them.
            string str = rec[_colOutToDbNames[_cond.OptionBulkColumn]].ToString();
            //郵便番号が7桁未満の行も同じ列でtt_listに入れる
            rec[_colNameDbBulkPostCode5] = rec[_colNameDbBulkPostCode3] = rec[_colNameDbBulkPostCode2] = null;
            // The length is checked on the raw text, before hyphens are removed. Example: 123-4567
            // passes, becomes 1234567, and yields 12345, 123 and 12.
            if (str.Length < 7)
            {
                // 7桁未満の郵便番号はスルー
                return;
            }
            str = StringUtil.ToHankakuNo(str);
            str = str.Replace("-", "");
            str = str.Replace("－", "");
            rec[_colNameDbBulkPostCode5] = str.Substring(0, 5);
            rec[_colNameDbBulkPostCode3] = str.Substring(0, 3);
            rec[_colNameDbBulkPostCode2] = str.Substring(0, 2);
        }

        /// <summary>
        /// 郵便番号と住所から日本郵便用バーコード文字列を作る
        /// </summary>
        protected void CustomerBarcode(Dictionary<string, object> rec)
        {
            // Reads the first postcode-designated and first address-designated columns, so one of
            // each must exist. The barcode is computed once per target column, and each target
            // gets the same string.
            string colPostCode = _colNamesDbPostCodeSitei[0];
            string colAddress = _colNamesDbAddressSitei[0];
            string postCode = rec[colPostCode].ToString();
            string address = rec[colAddress].ToString();
            foreach (string dbColName in _colNamesDbBarcode)
            {
                rec[dbColName] = AppCommon.GetCustomerBarcode(postCode, address);
            }
        }

        protected void PreSort(Dictionary<string, object> rec)
        {
            string colName;
            string val;
            string val2;
            // For each date sort column, the normalized date goes into the extra column assigned
            // in PreMainPhase. If parsing fails, the raw text is copied instead, so the sort
            // column is never left empty while the source has a value.
            foreach (ListToolColumnSort colInfo in _cond.OptionSortColumns)
            {
                if (colInfo.IsDate)
                {
                    colName = _colOutToDbNames[colInfo.OutColumnName];
                    val = rec[colName].ToString();
                    val2 = FormatDateEx(val);
                    if (StringUtil.IsKara(val2))
                    {
                        val2 = val;
                    }
                    rec[_colOutToSortDbNames[colInfo.OutColumnName]] = val2;
                }
            }
        }

        /// <summary>
        /// FormatDate()の拡張版 1/1でも、01/01でも両方に対応
        /// </summary>
        private string FormatDateEx(string dateString)
        {
            // Accepts a year, month and day separated by slashes or hyphens, with a one- or
            // two-digit month and day. It always returns the slash form with a four-digit year and
            // a zero-padded month and day, so text ordering matches date ordering. Exact parsing
            // with DateTimeStyles.None rejects any time part or surrounding spaces, and returns
            // "".
            string resultString = "";

            List<string> formats = new List<string>();
            formats.Add("yyyy/M/d");
            formats.Add("yyyy-M-d");

            DateTime date = Constant.DATE_TIME_MIN_VALUE;
            foreach (string format in formats)
            {
                if (DateTime.TryParseExact(dateString, format, System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out date))
                {
                    resultString = date.ToString("yyyy/MM/dd");
                    break;
                }
            }

            return resultString;
        }

        protected void Pre(Dictionary<string, object> rec)
        {
            string dbColName;
            // Rules apply in list order on the current value, each rewriting its column in place.
            foreach (ListToolColumnPre colInfo in _cond.OptionPreColumns)
            {
                dbColName = _colOutToDbNames[colInfo.OutColumnName];
                rec[dbColName] = PreSub(rec[dbColName].ToString(), colInfo);
            }
        }

        protected string PreSub(string str, ListToolColumnPre colInfo)
        {

            // Steps run in a fixed order: remove half- and full-width spaces, remove tabs, convert
            // width with StrConv, then URL-encode. Because width conversion comes first, a
            // full-width http prefix is narrowed to http before the URL check when Hankaku is
            // chosen.
            if (colInfo.RemoveSpace)
            {
                str = str.Replace(" ", "");
                str = str.Replace("\u3000", "");
            }
            if (colInfo.RemoveTab)
            {
                str = str.Replace("\t", "");
            }
            if (colInfo.ZenkakuHankaku == ZenkakuHankaku.Hankaku)
            {
                str = Strings.StrConv(str, VbStrConv.Narrow, 0);
            }
            else if (colInfo.ZenkakuHankaku == ZenkakuHankaku.Zenkaku)
            {
                str = Strings.StrConv(str, VbStrConv.Wide, 0);
            }
            if (colInfo.URLEncode)
            {
                // For values starting with http, case-insensitive, the part up to and including
                // the last / is kept and only the final segment is encoded, with spaces becoming
                // +. A value ending in / is left as it is. Any other value is encoded whole.
                if (str.ToLower().StartsWith("http"))
                {
                    int iAfterHostStrIndex = str.LastIndexOf("/");
                    if (iAfterHostStrIndex >= 0)
                    {
                        if (iAfterHostStrIndex + 1 < str.Length)
                        {
                            str = str.Substring(0, iAfterHostStrIndex + 1) + HttpUtility.UrlEncode(str.Substring(iAfterHostStrIndex + 1));
                        }
                    }
                }
                else
                {
                    str = HttpUtility.UrlEncode(str);
                }
            }
            return str;
        }



        #endregion

        #region 部品

        protected void Bulk(DbUtil db)
        {
            // Groups rows from the finest prefix to the coarsest. Each pass touches only rows
            // whose bulk code is still NULL, so a row grouped at five digits is never regrouped at
            // three. Example: 8 rows under 12346 and 3 under 12347 fail the five-digit pass, but
            // all 11 share 123 and get code 123 with count 11. The final pass labels what is left
            // as 雑.
            Bulk(db, _colNameDbBulkPostCode5);
            Bulk(db, _colNameDbBulkPostCode3);
            Bulk(db, _colNameDbBulkPostCode2);
            Bulk(db, null);
        }

        protected void Bulk(DbUtil db, string groupColName)
        {
            SqlUtil sql = new SqlUtil();

            // Without a group column, Count(*) with no GROUP BY returns exactly one row, even when
            // it counts 0, so the remainder update runs once; at 0 it changes no rows.
            if (groupColName == null)
            {
                sql.Append("SELECT ");
                sql.Append("  Count(*) AS 件数");
                sql.Append("  FROM tt_list ");
                sql.Where(_colNameDbBulkCode + " IS NULL ");
            }
            else
            {
                sql.Append("SELECT ");
                sql.Append(groupColName);
                sql.Append(", Count(*) AS 件数");
                sql.Append("  FROM tt_list ");
                sql.Where(_colNameDbBulkCode + " IS NULL ");
                sql.Append(" GROUP BY ");
                sql.Append(groupColName);
                // Only groups of at least 10 still-ungrouped rows are taken in each pass; smaller
                // ones fall through to the next, coarser pass.
                sql.Append(" HAVING Count(*) >= 10");
            }
            using (DbDataReader reader = db.ExecuteReader(sql.GetSQL()))
            {
                while (reader.Read())
                {
                    sql.Clear();
                    if (groupColName == null)
                    {
                        sql.Append("UPDATE tt_list");
                        sql.Append("   SET ");
                        sql.Append(_colNameDbBulkCode);
                        sql.Append(" = '雑'");
                        sql.Append(",");
                        sql.Append(_colNameDbBulkCount);
                        sql.Append(" = ");
                        // Every remaining row gets 雑 as its code and the total number of remaining
                        // rows as its count.
                        sql.Append(reader["件数"].ToString());
                        sql.Where(_colNameDbBulkCode + " IS NULL ");
                    }
                    else
                    {
                        sql.Append("UPDATE tt_list");
                        sql.Append("   SET ");
                        sql.Append(_colNameDbBulkCode);
                        sql.Append(" = ");
                        sql.Append(SqlUtil.FormatDb(reader[groupColName]));
                        sql.Append(",");
                        sql.Append(_colNameDbBulkCount);
                        sql.Append(" = ");
                        sql.Append(reader["件数"].ToString());
                        sql.Where(_colNameDbBulkCode + " IS NULL ");
                        // Each group gets its own prefix value as its code and its group size as
                        // its count, and is committed one group at a time.
                        sql.Where(groupColName + " = " + SqlUtil.FormatDbWhere(reader[groupColName]));
                    }
                    db.ExecuteNonQuery(sql.GetSQL());
                    db.Commit();
                }
            }
        }


        // 送り出し種別が「別ファイル」の件数付与列を送り出す
        protected void OutputCount(DbUtil db, bool isJet)
        {
            // Aggregates tt_list by the count columns into tt_count, whose key columns are
            // renumbered COL1 to COLk in the order of OptionCountColumns, whatever their names in
            // tt_list. Each group row also carries CNT and MAX(ID). Then, if any count output
            // column exists, every matching tt_list row gets its group's count. Finally the groups
            // are written to a CSV when a target file is set.
            SqlUtil sql = new SqlUtil();
            StringBuilder insCols = new StringBuilder();
            StringBuilder srcCols = new StringBuilder();
            string colName;
            int iCol = 1;

            // Jet needs DELETE * FROM while other providers take DELETE FROM; the same split is
            // used for tt_cross.
            if (isJet)
            {
                db.ExecuteNonQuery("DELETE * FROM tt_count");
            }
            else
            {
                db.ExecuteNonQuery("DELETE FROM tt_count");
            }
            db.Commit();

            foreach (string colInfo in _cond.OptionCountColumns)
            {
                colName = "COL" + iCol.ToString();
                if (iCol > 1)
                {
                    insCols.Append(",");
                    srcCols.Append(",");
                }
                insCols.Append(colName);
                // Example: count columns mapping to COL3 and COL5 give insert columns COL1,COL2
                // and source columns COL3,COL5, so tt_count's COLi lines up with the i-th count
                // column.
                srcCols.Append(_colOutToDbNames[colInfo]);
                iCol++;
            }

            sql.Append("INSERT INTO tt_count (");
            sql.Append(insCols.ToString());
            sql.Append(" ,CNT");
            sql.Append(" ,MAX_ID");
            sql.Append(")");
            sql.Append("SELECT");
            sql.Append(srcCols.ToString());
            sql.Append(" ,COUNT(*)");
            sql.Append(" ,MAX(ID)");
            sql.Append("  FROM tt_list");
            sql.Append(" GROUP BY");
            sql.Append(srcCols.ToString());
            db.ExecuteNonQuery(sql.GetSQL());
            db.Commit();

            // tt_countからtt_listで同じ値の列について件数を更新する
            if (_colNamesDbCount.Count > 0)
            {
                sql.Clear();
                sql.Append("SELECT");
                sql.Append(insCols.ToString());
                sql.Append(" ,CNT");
                sql.Append("  FROM tt_count");
                using (DbDataReader reader = db.ExecuteReader(sql.GetSQL()))
                {
                    while (reader.Read())
                    {
                        sql.Clear();
                        sql.Append("UPDATE tt_list SET");
                        iCol = 1;
                        // All count output columns get the same CNT value for a given group.
                        foreach (string dbColName in _colNamesDbCount)
                        {
                            if (iCol > 1)
                            {
                                sql.Append(",");
                            }
                            sql.Append(dbColName);
                            sql.Append(" = ");
                            sql.Append(reader["CNT"].ToString());
                            iCol++;
                        }
                        // tt_listの条件
                        iCol = 1;
                        foreach (string outColName in _cond.OptionCountColumns)
                        {
                            sql.Where(_colOutToDbNames[outColName] + " = " + SqlUtil.FormatDb(reader["COL" + iCol.ToString()], "''"));
                            iCol++;
                        }
                        db.ExecuteNonQuery(sql.GetSQL());
                        db.Commit();
                    }
                }
            }

            // 送り出し
            if (StringUtil.IsKara(_cond.OptionCountToFile))
            {
                return;
            }

            // If the old file cannot be removed, the run is marked cancelled and no file is
            // written. The tt_list counts above have already been updated by then.
            if (!FileUtil.WaitDelete(_cond.OptionCountToFile.FullName))
            {
                _cancel = true;
                return;
            }

            // OpenWriter appends, so the delete just before is what keeps earlier content out of
            // the file.
            using (StreamWriter writter = OpenWriter(_cond.OptionCountToFile))
            {
                CSVWriter csvWriter = new CSVWriter();
                foreach (string colName1 in _cond.OptionCountColumns)
                {
                    csvWriter.AddColumn(colName1);
                }
                // The header lists the count columns in OptionCountColumns order, followed by 件数;
                // each data row uses the same order.
                csvWriter.AddColumn("件数");
                writter.WriteLine(csvWriter.GetLine());

                sql.Clear();
                sql.Append("SELECT");
                sql.Append(insCols.ToString());
                sql.Append(" ,CNT");
                sql.Append("  FROM tt_count");
                using (DbDataReader reader = db.ExecuteReader(sql.GetSQL()))
                {
                    while (reader.Read())
                    {
                        csvWriter.Clear();
                        iCol = 1;
                        foreach (string colInfo in _cond.OptionCountColumns)
                        {
                            csvWriter.AddColumn(reader["COL" + iCol.ToString()].ToString());
                            iCol++;
                        }
                        csvWriter.AddColumn(reader["CNT"].ToString());
                        writter.WriteLine(csvWriter.GetLine());
                    }
                }
            }
        }


        // クロス集計の結果を別ファイルに送り出す
        protected void OutputCross(DbUtil db, bool isJet)
        {
            // Aggregates tt_list into tt_cross as ROW, COL and VAL. VAL is COUNT(*) or the sum of
            // CROSS, depending on OptionCrossCalcCount. The results are written as a matrix: one
            // column per distinct COL plus a row total, one line per ROW, and a closing line of
            // column totals.
            SqlUtil sql = new SqlUtil();
            List<string> cols = new List<string>();

            if (isJet)
            {
                db.ExecuteNonQuery("DELETE * FROM tt_cross");
            }
            else
            {
                db.ExecuteNonQuery("DELETE FROM tt_cross");
            }
            db.Commit();

            if (!_cond.OptionCrossCalcCount)
            {
                // CROSS列に数値をセットする
                string srcColName = _colOutToDbNames[_cond.OptionCrossCalc];
                if (isJet)
                {
                    // Fills CROSS from the calculation column, with NULL treated as 0. Jet
                    // converts text with VAL, while the other branch only coalesces NULL.
                    db.ExecuteNonQuery("UPDATE tt_list SET [CROSS] = IIF(IsNull([" + srcColName + "]), 0, VAL([" + srcColName + "]))");
                }
                else
                {
                    db.ExecuteNonQuery("UPDATE tt_list SET [CROSS] = COALESCE([" + srcColName + "], 0)");
                }
                db.Commit();
            }

            // tt_crossに集計値を入れる
            sql.Append("INSERT INTO tt_cross (");
            sql.Append("  ROW");
            sql.Append(" ,COL");
            sql.Append(" ,VAL");
            sql.Append(")");
            sql.Append("SELECT");
            sql.Append(_colOutToDbNames[_cond.OptionCrossRow]);
            sql.Append(" ," + _colOutToDbNames[_cond.OptionCrossColumn]);
            if (_cond.OptionCrossCalcCount)
            {
                sql.Append(" ,COUNT(*)");
            }
            else
            {
                sql.Append(" ,SUM(CROSS)");
            }
            sql.Append("  FROM tt_list");
            sql.Append(" GROUP BY");
            sql.Append(_colOutToDbNames[_cond.OptionCrossRow]);
            sql.Append(" ," + _colOutToDbNames[_cond.OptionCrossColumn]);

            db.ExecuteNonQuery(sql.GetSQL());
            db.Commit();

            // Unlike OutputCount, the target file is not checked for being set before this wait.
            if (!FileUtil.WaitDelete(_cond.OptionCrossToFile.FullName))
            {
                _cancel = true;
                return;
            }

            using (StreamWriter writter = OpenWriter(_cond.OptionCrossToFile))
            {
                CSVWriter csvWriter = new CSVWriter();
                // The corner cell joins the row and column setting names, as A/B.
                csvWriter.AddColumn(_cond.OptionCrossRow + "/" + _cond.OptionCrossColumn);

                sql.Clear();
                sql.Append("SELECT COL");
                sql.Append("  FROM tt_cross");
                sql.Append(" GROUP BY COL");
                using (DbDataReader reader = db.ExecuteReader(sql.GetSQL()))
                {
                    while (reader.Read())
                    {
                        cols.Add(reader[0].ToString());
                        csvWriter.AddColumn(reader[0].ToString());
                    } 
                }
                // ROW合計 is the internal key for the row total, while the header shows 合計. Example:
                // tt_cross rows (r1,c1,2), (r1,c2,3) and (r2,c1,5) give r1 2,3,5; r2 5,0,5; and 合計
                // 7,3,10.
                cols.Add("ROW合計");
                csvWriter.AddColumn("合計");
                writter.WriteLine(csvWriter.GetLine());
                writter.Flush();


                sql.Clear();
                sql.Append("SELECT ROW, COL, VAL");
                sql.Append("  FROM tt_cross");
                sql.Append(" ORDER BY ROW, COL");

                string row;
                string oldRow;
                string col;
                double val;
                Dictionary<string, double> rowData;
                Dictionary<string, double> rowGoukei;
                using (DbDataReader reader = db.ExecuteReader(sql.GetSQL()))
                {
                    row = "";
                    oldRow = "";
                    col = "";
                    rowData = new Dictionary<string, double>();
                    rowGoukei = new Dictionary<string, double>();
                    int iLoop = 0;
                    while (reader.Read())
                    {
                        row = reader["ROW"].ToString();

                        iLoop++;
                        // The iLoop == 1 check starts the first row even when its ROW value is "",
                        // which equals the initial oldRow.
                        if (row != oldRow || iLoop == 1)
                        {
                            if (iLoop > 1)
                            {
                                OutputCrossRow(writter, oldRow, cols, rowData);
                            }
                            csvWriter.Clear();
                            // Every known column is reset to 0 at the start of each row, so a
                            // missing ROW/COL pair prints as 0.
                            rowData.Clear();
                            foreach (string index in cols)
                            {
                                rowData[index] = 0;
                            }
                        }

                        col = reader["COL"].ToString();
                        val = reader.GetDouble(2);
                        if (!rowData.ContainsKey("ROW合計"))
                        {
                            rowData["ROW合計"] = 0;
                        }
                        if (!rowGoukei.ContainsKey(col))
                        {
                            rowGoukei[col] = 0;
                        }
                        if (!rowGoukei.ContainsKey("ROW合計"))
                        {
                            rowGoukei["ROW合計"] = 0;
                        }
                        rowData[col] = val;
                        rowData["ROW合計"] += val;
                        // Column totals build up across all rows. Every distinct COL appears in at
                        // least one tt_cross row, so each key in cols is present when the 合計 line
                        // is written.
                        rowGoukei[col] += val;
                        rowGoukei["ROW合計"] += val;

                        // 次の行に行くときの判定のため
                        oldRow = row;
                    }

                    // The last row is written after the loop, because rows are flushed only when
                    // the next one starts. With no data, only the header line is written.
                    if (iLoop > 0)
                    {
                        OutputCrossRow(writter, row, cols, rowData);
                        OutputCrossRow(writter, "合計", cols, rowGoukei);
                    }
                }
            }
        }

        protected void OutputCrossRow(StreamWriter writer, string row, List<string> cols, Dictionary<string, double> rowData)
        {
            // Writes the label followed by one value per entry of cols, in that order. Each entry
            // must already be a key in rowData, or the lookup throws KeyNotFoundException.
            CSVWriter csvWriter = new CSVWriter();
            csvWriter.AddColumn(row);
            foreach (string col in cols)
            {
                csvWriter.AddColumn(rowData[col].ToString());
            }
            writer.WriteLine(csvWriter.GetLine());
        }

        protected void Log(string label, string msg)
        {
        }

        protected StreamWriter OpenWriter(ListoolFile file)
        {
            // Opens in append mode with FileShare.Read, so other readers can open the file while
            // it is written. The text uses the file's own encoding. The caller owns and disposes
            // the writer.
            return new StreamWriter(
                    new BufferedStream(
                        new FileStream(file.FullName, FileMode.Append, FileAccess.Write, FileShare.Read)), file.FileEncoding);
        }

        #endregion


        #region 都道府県付与

        protected bool NeedPref()
        {
            // True when any of the three prefecture output lists has a column.
            if (_colNamesDbPrefCode.Count > 0 || _colNamesDbPrefNameOnly.Count > 0 || _colNamesDbPrefNameAll.Count > 0)
            {
                return true;
            }
            return false; 
        }

        protected void DownloadPref(DbUtil db) {

            // 都道府県列が無く、郵便番号復元列に郵便番号列がセットされることもないときはスルー
            if (!NeedPref() && _colNamesDbPostCode.Count == 0)
            {
                return;
            }

            DownloadTodohuken(db);
            InitPrefUtil(db);
        }

        /// <summary> 都道府県付与テーブル作成とDLのメインメソッド</summary>
        private void DownloadTodohuken(DbUtil db)
        {
            // Posts the serial number and licence key and expects JSON rows. A null result,
            // meaning cancellation during retries, returns without inserting anything. The string
            // 0, or text that fails to deserialize, raises the same licence error. Every row is
            // inserted, with one commit at the end.
            Dictionary<string, string> prms = MakeBasciParams();

            // WEBにリクエストしテキストのJsonを取得
            string json = GetJSON(AppConst.HTTP_TIMEOUT_WELNEVO_DATABASE, "http://prefecture-service.example/service/B_0057.php", prms);
            if (json == null)
            {
                return;
            }

            // 「0」という文字列だったら、認証失敗を表す
            if (json == "0")
            {
                throw new ListToolException("都道府県付与サービスでライセンス認証に失敗しました。\n都道府県は付与されません。");
            }

            // Jsonのデシリアライズ
            List<Dictionary<string, string>> recList = null;
            try
            {
                recList = (List<Dictionary<string, string>>)JsonUtil.Deserialize(json, typeof(List<Dictionary<string, string>>));
            }
            catch (SerializationException)
            {
                throw new ListToolException("都道府県付与サービスでライセンス認証に失敗しました。\n都道府県は付与されません。");
            }

            // 都道府県付与テーブルにINSERT
            foreach (Dictionary<string, string> rec in recList)
            {
                db.ExecuteNonQuery(GetInsertTodohukenSQL(rec));
            }
            db.Commit();
        }

        /// <summary> 都道府県付与テーブルにINSERTするためのSQL文を返す 返り値：SQL</summary>
        private string GetInsertTodohukenSQL(Dictionary<string, string> rec)
        {
            // Both values go through SqlUtil.FormatDb before they are placed in the VALUES list.
            SqlUtil sql = new SqlUtil();
            sql.Append("INSERT INTO tm_todohuken");
            sql.Append("(");
            sql.Append(" huyo_key");
            sql.Append(",todohuken");
            sql.Append(") VALUES (");
            sql.Append(SqlUtil.FormatDb(rec["huyo_key"]));
            sql.Append(","+SqlUtil.FormatDb(rec["todohuken"]));
            sql.Append(")");

            return sql.GetSQL();
        }

        /// <summary> WEBにリクエストしテキストのJsonを取得
        /// 接続失敗したら待機してリトライする
        /// </summary>
        /// <param name="timeout">タイムアウト</param>
        /// <param name="url">接続先URL</param>
        /// <param name="prms">リクエストパラメータ</param>
        private string GetJSON(int timeout, string url, Dictionary<string, string> prms)
        {
            // Loops until a post succeeds or a cancel is seen. Exceptions that HttpUtil.AllowSkip
            // or AllowSkip2 accept trigger a 60-second countdown. The countdown reports each
            // second through NotifyError and calls Application.DoEvents so that Windows Forms
            // messages, such as a cancel click, are still processed. Any other exception is
            // rethrown. After a countdown, continue jumps to the while test, which checks for
            // cancel once more before retrying.
            string json = null;
            bool isNanikadame = false;
            do
            {
                try
                {
                    json = new HttpUtil(0, timeout).Post(url, prms);
                }
                catch (Exception e)
                {
                    bool isRetry = HttpUtil.AllowSkip(e);
                    isNanikadame = HttpUtil.AllowSkip2(e);
                    if (isRetry || isNanikadame)
                    {
                        if(isNanikadame)
                        {
                            Logger.Write("リスツール 基礎になる接続が閉じられました。", e);
                        }
                        
                        for (int intCutdown = 60; intCutdown > 0; intCutdown--)
                        {
                            NotifyError("リスツールサービスが応答しません。再試行の前に " + intCutdown + " 秒待機します．．．");
                            Application.DoEvents();

                            if (CheckCancel())
                            {
                                return null;
                            }
                            Thread.Sleep(1000);
                        }
                    }
                    else
                    {
                        throw e;
                    }
                    continue;
                }
                return json;
            } while (!CheckCancel());

            return null;
        }

        public void NotifyError(string msg)
        {
            // Raises OnError with the message; GetJSON uses it to report the retry countdown.
            ErrorEventHandler handler = OnError;
            handler(msg);
        }

        public bool CheckCancel()
        {
            return _cancel;
        }

        private Dictionary<string, string> MakeBasciParams()
        {
            // Only the licence serial number and key are sent, under the form names serial_no and
            // licence_key.
            Dictionary<string, string> prms = new Dictionary<string, string>();
            prms["serial_no"] = _licence.SerialNo;
            prms["licence_key"] = _licence.LicenceKey;
            return prms;
        }

        #endregion

        protected int GetImportProgressCount()
        {
            // Returns 10 when prefecture output columns exist and the licence reports IsHuji, and
            // 1000 otherwise.
            if(NeedPref() && _licence.IsHuji())
            {
                // 都道府県付与サービスがあるとき
                return 10;
            }
            else
            {
                // 都道府県付与サービスがないとき
                return 1000;
            }
        }
        

    }
}
