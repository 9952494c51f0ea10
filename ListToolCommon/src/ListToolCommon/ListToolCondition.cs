/*
 * Holds every setting of a list-processing job (input and output files, output column definitions
 * and the optional processing steps) and moves them to and from an XML document whose root element
 * is condition. LoadCondition fills the fields from that XML. It reads to_file before the count
 * and cross-tabulation output paths because those two borrow its encoding and file type.
 * SaveCondition writes the same tag names back. CheckInput validates the fields tab by tab against
 * the form and stops at the first problem, reporting it to the console in command mode or in a
 * message box with focus moved to the offending control. Settings behind licence.IsHuji() are
 * read, written and checked only when that call returns true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Renraro.Common;

namespace Renraro.ListTool
{
    //------------------------------------------------------
    //リストツール条件
    //------------------------------------------------------
    public class ListToolCondition
    {
        //設定ファイルパス
        public string ConfigPath = "";
        //エラーメッセージ(タブ1のチェックは画面遷移判定に使われるのでここに格納)
        public string ErrorMessage = "";
        //上書き保存
        public bool OverWrite;
        //タブ１：入力＆出力
        public List<ListoolFile> FromFiles = new List<ListoolFile>();
        /// <summary>
        /// Output file. On load its EncodingName and FileType also become the encoding and type of
        /// OptionCountToFile and OptionCrossToFile, whose own XML entries carry only a path.
        /// </summary>
        public ListoolFile ToFile = new ListoolFile();
        //タブ２：出力列
        public List<ListToolColumnInfo> Columns = new List<ListToolColumnInfo>();
        //タブ３：オプション
        //前処理
        public bool OptionPre;
        /// <summary>
        /// Per-column preprocessing entries. CheckTab3 requires each one to name an existing output
        /// column and to enable at least one of RemoveSpace, RemoveTab, URLEncode or a
        /// ZenkakuHankaku value other than Kara.
        /// </summary>
        public List<ListToolColumnPre> OptionPreColumns = new List<ListToolColumnPre>();
        //空白行削除
        public bool OptionDelKuhakuGyo;
        //電話番号分割
        public bool OptionTelNoSplit;
        /// <summary>
        /// Persisted as the enum's integer value. When OptionTelNoSplit is set, CheckTab3 requires
        /// at least one column flagged IsTelNoSitei.
        /// </summary>
        public TelNoSplitType OptionTelNoSplitType;
        //文字列置換
        public bool OptionReplace;
        /// <summary>
        /// Replacement rules. With Reg true a rule needs From or To filled; with Reg false From
        /// alone must be filled (see CheckTab3).
        /// </summary>
        public List<ListToolColumnReplace> OptionReplaceColumns = new List<ListToolColumnReplace>();
        //固定文字列列追加
        public bool OptionKotei;
        /// <summary>
        /// Fixed-string entries. Each one needs a non-empty Kotei and an existing output column
        /// name, and its HuyoBasyo is persisted as an integer.
        /// </summary>
        public List<ListToolColumnKotei> OptionKoteiColumns = new List<ListToolColumnKotei>();
        //企業表記統一
        public bool OptionCompanyNameUnify;
        /// <summary>
        /// Persisted as an integer. When OptionCompanyNameUnify is set, CheckTab3 requires some
        /// column flagged IsCompanyNameSitei.
        /// </summary>
        public CompanyNameUnifyType OptionCompanyNameUnifyType;
        //住所表記統一
        public bool OptionAddressUnify;
        /// <summary>
        /// Persisted as an integer. When OptionAddressUnify is set, CheckTab3 requires some column
        /// flagged IsAddressSitei.
        /// </summary>
        public AddressUnifyType OptionAddressUnifyType;
        //重複削除
        public bool OptionRemoveDupl;
        /// <summary>
        /// Plain output column names, persisted as the text of column child elements. CheckTab3
        /// rejects a repeated name and any name not found among the usable output columns.
        /// </summary>
        public List<string> OptionRemoveDuplColumns = new List<string>();
        //件数
        public bool OptionCount;
        /// <summary>
        /// Column names for the count table. These allow at most AppConst.COUNT_COL_MAX entries and
        /// no repeats, and OptionCount also requires some output column with IsCount.
        /// </summary>
        public List<string> OptionCountColumns = new List<string>();
        /// <summary>
        /// Only FullName is saved for this file. LoadCondition rebuilds it through
        /// AppCommon.GetListoolFile with the encoding and type that ToFile has at that point.
        /// </summary>
        public ListoolFile OptionCountToFile = new ListoolFile();
        //絞込み
        public bool OptionFilter;
        /// <summary>
        /// Persisted as the enum's integer value, like the other enum settings.
        /// </summary>
        public FilterConbine OptionFilterConbine;
        /// <summary>
        /// Filter rules. Unlike the sort and duplicate lists, the same output column may appear in
        /// several rules, because CheckOutputColName is called with checkDupl false for this list.
        /// </summary>
        public List<ListToolColumnFilter> OptionFilterColumns = new List<ListToolColumnFilter>();
        //並替え
        public bool OptionSort;
        /// <summary>
        /// Sort keys, in list order. CheckTab3 rejects a column named twice.
        /// </summary>
        public List<ListToolColumnSort> OptionSortColumns = new List<ListToolColumnSort>();
        //クロス集計
        public bool OptionCross;
        /// <summary>
        /// Output column names for the cross table's rows, columns and aggregated value. All three
        /// must be non-empty and distinct, and row and column must match an output column that is
        /// neither blank nor a count column.
        /// </summary>
        public string OptionCrossRow = "";
        public string OptionCrossColumn = "";
        public string OptionCrossCalc = "";
        /// <summary>
        /// When true, OptionCrossCalc is not looked up among output columns. It must still be
        /// non-empty and differ from row and column.
        /// </summary>
        public bool OptionCrossCalcCount;
        /// <summary>
        /// Like OptionCountToFile, only the path is persisted, and encoding and type are taken from
        /// ToFile on load.
        /// </summary>
        public ListoolFile OptionCrossToFile = new ListoolFile();
        //DB処理
        public DBEngine OptionDBEngine = DBEngine.SQLite;
        //HUJI限定
        //出力列フリー項目 同名列削除
        public bool OptionBulk;
        /// <summary>
        /// Single output column name for OptionBulk, read and written only when licence.IsHuji() is
        /// true. CheckTab4 wraps it in a one-item list so the shared column checker can validate
        /// it.
        /// </summary>
        public string OptionBulkColumn = "";

        //------------------------------------------------------
        //条件読込
        //------------------------------------------------------
        public bool LoadCondition(string path, LicenceInfo licence)
        {
            // Opens the file and hands parsing to the Stream overload. Only a missing directory or
            // file is turned into ErrorMessage and false. Other exceptions from File.OpenRead,
            // such as UnauthorizedAccessException, propagate to the caller.
            bool res = false;

            //条件ファイル読込
            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    res = LoadCondition(stream, licence);
                }
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                this.ErrorMessage = "指定されたパスが存在しません。";
                return false;
            }
            catch (System.IO.FileNotFoundException)
            {
                this.ErrorMessage = "指定されたファイルが存在しません。";
                return false;
            }
            // ConfigPath is set whenever the file opened, even when parsing returned false, so
            // callers must look at the returned value rather than at ConfigPath to know whether
            // loading worked.
            this.ConfigPath = path;

            return res;
        }

        /// <summary>
        /// Parses a condition document from an open stream into this instance. Lists are appended
        /// to and never cleared, so loading into an instance that already holds entries adds to
        /// them. Returns false with ErrorMessage set when the XML cannot be parsed or its root is
        /// not condition. A missing element is not an error; the matching field simply keeps its
        /// current value.
        /// </summary>
        public bool LoadCondition(Stream stream, LicenceInfo licence)
        {
            XmlDocument xml = new XmlDocument();

            //設定ファイル読込み
            try
            {
                // A malformed or empty stream raises XmlException, which is reported as an invalid
                // save-file format.
                xml.Load(stream);
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                this.ErrorMessage = "指定されたパスが存在しません。";
                return false;
            }
            catch (System.IO.FileNotFoundException)
            {
                this.ErrorMessage = "指定されたファイルが存在しません。";
                return false;
            }
            catch (System.Security.SecurityException)
            {
                this.ErrorMessage = "指定されたファイルの読み取り権限がありません。";
                return false;
            }
            catch (System.Xml.XmlException)
            {
                this.ErrorMessage = "保存ファイルの形式が不正です。";
                return false;
            }

            string msgParseErr = "XMLファイルの形式が不正です。";

            //現状、ルート直下はcondtionのみ前提とする
            System.Xml.XmlElement root = xml.DocumentElement;
            // DocumentElement is null when the document has no root element.
            if (root == null) { this.ErrorMessage = msgParseErr; return false; }

            // The root name is compared after ToLower, so Condition or CONDITION is accepted.
            // Every child tag below is matched case-sensitively by SelectSingleNode and node.Name.
            if (root.Name.ToLower() != "condition") { this.ErrorMessage = msgParseErr; return false; }

            // parentNode receives container elements whose children are iterated, and targetNode
            // receives a text() node whose Value is the setting itself. Selecting x/text() returns
            // null both when x is absent and when it is empty, so an empty element keeps the
            // field's default.
            System.Xml.XmlNode parentNode = null;
            System.Xml.XmlNode targetNode = null;

            //from_file
            parentNode = root.SelectSingleNode("from_files");
            if (parentNode != null)
            {
                // Only from_file children are taken, in document order, and that order becomes the
                // row order CheckTab1 uses when focusing grid cells. Comments, whitespace and
                // other child nodes are skipped by the name test.
                foreach (XmlNode node in parentNode.ChildNodes)
                {
                    if (node.Name == "from_file")
                    {
                        this.FromFiles.Add(LoadListoolFile(node));
                    }
                }
            }

            //to_file
            parentNode = root.SelectSingleNode("to_file");
            if (parentNode != null)
            {
                // to_file must be read before option_count_to_file and option_cross_to_file
                // further down, because those two reuse this.ToFile's EncodingName and FileType.
                this.ToFile = LoadListoolFile(parentNode);
            }

            //columns
            parentNode = root.SelectSingleNode("columns");
            if (parentNode != null)
            {
                // Each column element becomes one ListToolColumnInfo appended to Columns by
                // LoadColumn. licence is passed on because is_barcode is read only under IsHuji.
                foreach (XmlNode node in parentNode.ChildNodes)
                {
                    if (node.Name != "column") { continue; }
                    LoadColumn(node, licence);
                }
            }

            //option_pre
            targetNode = root.SelectSingleNode("option_pre/text()");
            if (targetNode != null)
            {
                // StringUtil.ParseBool reads the text that StringUtil.BoolToString writes in
                // SaveCondition, and the same pairing is used for every flag in this file.
                this.OptionPre = StringUtil.ParseBool(targetNode.Value);
            }
            //column
            parentNode = root.SelectSingleNode("option_pre_columns");
            if (parentNode != null)
            {
                foreach (XmlNode node in parentNode.ChildNodes)
                {
                    if (node.Name != "column") { continue; }
                    this.LoadPreColumn(node);
                }
            }

            //option_del_kuhaku_gyo
            targetNode = root.SelectSingleNode("option_del_kuhaku_gyo/text()");
            if (targetNode != null)
            {
                this.OptionDelKuhakuGyo = StringUtil.ParseBool(targetNode.Value);
            }

            //option_tel_no_split
            targetNode = root.SelectSingleNode("option_tel_no_split/text()");
            if (targetNode != null)
            {
                this.OptionTelNoSplit = StringUtil.ParseBool(targetNode.Value);
            }
            //option_tel_no_split_type
            targetNode = root.SelectSingleNode("option_tel_no_split_type/text()");
            if (targetNode != null)
            {
                // The integer is cast to the enum without a range check, so any number is stored
                // in the field as written. The same holds for every enum read below.
                this.OptionTelNoSplitType = (TelNoSplitType)NumberUtil.ParseInt(targetNode.Value);
            }

            //option_replace
            targetNode = root.SelectSingleNode("option_replace/text()");
            if (targetNode != null)
            {
                this.OptionReplace = StringUtil.ParseBool(targetNode.Value);
            }
            //option_replace_columns
            parentNode = root.SelectSingleNode("option_replace_columns");
            if (parentNode != null)
            {
                foreach (XmlNode node in parentNode.ChildNodes)
                {
                    if (node.Name != "column") { continue; }
                    LoadReplaceColumn(node);
                }
            }

            //option_kotei
            targetNode = root.SelectSingleNode("option_kotei/text()");
            if (targetNode != null)
            {
                this.OptionKotei = StringUtil.ParseBool(targetNode.Value);
            }
            //option_kotei_columns
            parentNode = root.SelectSingleNode("option_kotei_columns");
            if (parentNode != null)
            {
                foreach (XmlNode node in parentNode.ChildNodes)
                {
                    if (node.Name != "column") { continue; }
                    LoadKoteiColumn(node);
                }
            }

            //option_company_name_unify
            targetNode = root.SelectSingleNode("option_company_name_unify/text()");
            if (targetNode != null)
            {
                this.OptionCompanyNameUnify = StringUtil.ParseBool(targetNode.Value);
            }
            //option_company_name_unify_type
            targetNode = root.SelectSingleNode("option_company_name_unify_type/text()");
            if (targetNode != null)
            {
                this.OptionCompanyNameUnifyType = (CompanyNameUnifyType)NumberUtil.ParseInt(targetNode.Value);
            }

            //option_address_unify
            targetNode = root.SelectSingleNode("option_address_unify/text()");
            if (targetNode != null)
            {
                this.OptionAddressUnify = StringUtil.ParseBool(targetNode.Value);
            }
            //option_address_unify_type
            targetNode = root.SelectSingleNode("option_address_unify_type/text()");
            if (targetNode != null)
            {
                this.OptionAddressUnifyType = (AddressUnifyType)NumberUtil.ParseInt(targetNode.Value);
            }

            //option_remove_dupl
            targetNode = root.SelectSingleNode("option_remove_dupl/text()");
            if (targetNode != null)
            {
                this.OptionRemoveDupl = StringUtil.ParseBool(targetNode.Value);
            }
            //option_remove_dupl_columns
            parentNode = root.SelectSingleNode("option_remove_dupl_columns");
            if (parentNode != null)
            {
                foreach (XmlNode node in parentNode.ChildNodes)
                {
                    if (node.Name != "column") { continue; }
                    // InnerText is used for these plain name lists, so a column element with no
                    // text adds an empty string, which CheckOutputColName later reports as an
                    // unselected column.
                    this.OptionRemoveDuplColumns.Add(node.InnerText);
                }
            }

            //option_count
            targetNode = root.SelectSingleNode("option_count/text()");
            if (targetNode != null)
            {
                this.OptionCount = StringUtil.ParseBool(targetNode.Value);
            }
            //option_count_columns
            parentNode = root.SelectSingleNode("option_count_columns");
            if (parentNode != null)
            {
                foreach (XmlNode node in parentNode.ChildNodes)
                {
                    if (node.Name != "column") { continue; }
                    this.OptionCountColumns.Add(node.InnerText);
                }
            }
            //option_count_to_file
            targetNode = root.SelectSingleNode("option_count_to_file/text()");
            if (targetNode != null)
            {
                // The saved entry is only a path. Encoding and file type come from ToFile as it
                // stands after to_file was read, so the count file follows the main output's
                // encoding and type whatever they were when the file was saved.
                this.OptionCountToFile = AppCommon.GetListoolFile(targetNode.Value, this.ToFile.EncodingName, this.ToFile.FileType);
            }

            //option_filter
            targetNode = root.SelectSingleNode("option_filter/text()");
            if (targetNode != null)
            {
                this.OptionFilter = StringUtil.ParseBool(targetNode.Value);
            }
            //option_filter_conbine
            targetNode = root.SelectSingleNode("option_filter_conbine/text()");
            if (targetNode != null)
            {
                this.OptionFilterConbine = (FilterConbine)NumberUtil.ParseInt(targetNode.Value);
            }
            //option_filter_columns
            parentNode = root.SelectSingleNode("option_filter_columns");
            if (parentNode != null)
            {
                foreach (XmlNode node in parentNode.ChildNodes)
                {
                    if (node.Name != "column") { continue; }
                    this.LoadFilterColumn(node);
                }
            }

            //option_sort
            targetNode = root.SelectSingleNode("option_sort/text()");
            if (targetNode != null)
            {
                this.OptionSort = StringUtil.ParseBool(targetNode.Value);
            }
            //option_sort_columns
            parentNode = root.SelectSingleNode("option_sort_columns");
            if (parentNode != null)
            {
                foreach (XmlNode node in parentNode.ChildNodes)
                {
                    if (node.Name != "column") { continue; }
                    this.LoadSortColumn(node);
                }
            }

            //option_cross
            targetNode = root.SelectSingleNode("option_cross/text()");
            if (targetNode != null)
            {
                this.OptionCross = StringUtil.ParseBool(targetNode.Value);
            }
            //option_cross_row
            targetNode = root.SelectSingleNode("option_cross_row/text()");
            if (targetNode != null)
            {
                // Row, column and calc names are taken verbatim. CheckTab3 later compares them
                // with output column names by exact string equality.
                this.OptionCrossRow = targetNode.Value;
            }
            //option_cross_column
            targetNode = root.SelectSingleNode("option_cross_column/text()");
            if (targetNode != null)
            {
                this.OptionCrossColumn = targetNode.Value;
            }
            //option_cross_calc
            targetNode = root.SelectSingleNode("option_cross_calc/text()");
            if (targetNode != null)
            {
                this.OptionCrossCalc = targetNode.Value;
            }
            //option_cross_calc_count
            targetNode = root.SelectSingleNode("option_cross_calc_count/text()");
            if (targetNode != null)
            {
                this.OptionCrossCalcCount = StringUtil.ParseBool(targetNode.Value);
            }
            //option_cross_to_file
            targetNode = root.SelectSingleNode("option_cross_to_file/text()");
            if (targetNode != null)
            {
                // Built the same way as OptionCountToFile: the path comes from the file and the
                // encoding and type from ToFile.
                this.OptionCrossToFile = AppCommon.GetListoolFile(targetNode.Value, this.ToFile.EncodingName, this.ToFile.FileType);
            }

            //option_db_engine
            targetNode = root.SelectSingleNode("option_db_engine/text()");
            if (targetNode != null)
            {
                // OptionDBEngine keeps its initial SQLite value when option_db_engine is absent or
                // empty.
                this.OptionDBEngine = (DBEngine)NumberUtil.ParseInt(targetNode.Value);
            }

            //base本版の処理終わり
            //ここから法人本社版の分の設定読込
            if (licence.IsHuji())
            {
                //option_bulk
                targetNode = root.SelectSingleNode("option_bulk/text()");
                // These settings are read only when licence.IsHuji() is true. Otherwise
                // option_bulk and option_bulk_column in the file are ignored and the fields keep
                // their defaults, and a later SaveCondition under the same licence leaves them
                // out.
                if (targetNode != null)
                {
                    this.OptionBulk = StringUtil.ParseBool(targetNode.Value);
                }
                //option_bulk_column
                targetNode = root.SelectSingleNode("option_bulk_column/text()");
                if (targetNode != null)
                {
                    this.OptionBulkColumn = targetNode.Value;
                }
            }

            // Reaching this point always returns true, because absent or empty elements are not
            // treated as errors.
            return true;
        }

        //絞込み条件読込
        private void LoadFilterColumn(XmlNode column)
        {
            // Builds one filter rule from a column element and appends it to OptionFilterColumns.
            // A missing out_column_name or filter leaves the ListToolColumnFilter default. A
            // missing type explicitly becomes FilterType.Match.
            XmlNode targetNode;
            ListToolColumnFilter colInfo = new ListToolColumnFilter();

            //出力列名
            targetNode = column.SelectSingleNode("out_column_name/text()");
            if (targetNode != null) { colInfo.OutColumnName = targetNode.Value; }

            //絞込み文字列
            targetNode = column.SelectSingleNode("filter/text()");
            if (targetNode != null) { colInfo.Filter = targetNode.Value; }

            //条件区分
            targetNode = column.SelectSingleNode("type/text()");
            if (targetNode == null)
            {
                colInfo.Type = FilterType.Match;
            }
            else
            {
                colInfo.Type = (FilterType)NumberUtil.ParseInt(targetNode.Value);
            }

            this.OptionFilterColumns.Add(colInfo);
        }

        //並替え条件読込
        private void LoadSortColumn(XmlNode column)
        {
            // Builds one sort key. A missing type becomes SortType.Asc, while a missing is_date
            // leaves IsDate at the class default. Keys are appended in document order, which is
            // the order they are saved in.
            XmlNode targetNode;
            ListToolColumnSort colInfo = new ListToolColumnSort();

            //出力列名
            targetNode = column.SelectSingleNode("out_column_name/text()");
            if (targetNode != null) { colInfo.OutColumnName = targetNode.Value; }

            //並替え区分
            targetNode = column.SelectSingleNode("type/text()");
            if (targetNode == null)
            {
                colInfo.Type = SortType.Asc;
            }
            else
            {
                colInfo.Type = (SortType)NumberUtil.ParseInt(targetNode.Value);
            }

            //日付フラグ
            targetNode = column.SelectSingleNode("is_date/text()");
            if (targetNode != null)
            {
                colInfo.IsDate = StringUtil.ParseBool(targetNode.Value);
            }

            this.OptionSortColumns.Add(colInfo);
        }

        //文字列置換条件読込
        private void LoadReplaceColumn(XmlNode column)
        {
            // Reads one replacement rule. reg becomes the Reg flag that CheckTab3 uses to decide
            // whether an empty From is allowed.
            XmlNode targetNode;
            ListToolColumnReplace colInfo = new ListToolColumnReplace();

            //出力列名
            targetNode = column.SelectSingleNode("out_column_name/text()");
            if (targetNode != null) { colInfo.OutColumnName = targetNode.Value; }

            //置換文字列FROM
            targetNode = column.SelectSingleNode("from/text()");
            if (targetNode != null) { colInfo.From = targetNode.Value; }

            //置換文字列TO
            targetNode = column.SelectSingleNode("to/text()");
            if (targetNode != null) { colInfo.To = targetNode.Value; }

            //置換文字列正規表現
            targetNode = column.SelectSingleNode("reg/text()");
            if (targetNode != null) { colInfo.Reg = StringUtil.ParseBool(targetNode.Value); }

            this.OptionReplaceColumns.Add(colInfo);
        }

        //固定文字列列追加条件読込
        private void LoadKoteiColumn(XmlNode column)
        {
            // basyo is an integer cast to Basyo. When the element is absent, HuyoBasyo keeps
            // whatever ListToolColumnKotei starts with.
            XmlNode targetNode;
            ListToolColumnKotei colInfo = new ListToolColumnKotei();

            //出力列名
            targetNode = column.SelectSingleNode("out_column_name/text()");
            if (targetNode != null) { colInfo.OutColumnName = targetNode.Value; }

            //固定文字列
            targetNode = column.SelectSingleNode("kotei/text()");
            if (targetNode != null) { colInfo.Kotei = targetNode.Value; }

            //出力場所
            targetNode = column.SelectSingleNode("basyo/text()");
            if (targetNode != null) { colInfo.HuyoBasyo = (Basyo)NumberUtil.ParseInt(targetNode.Value); }

            this.OptionKoteiColumns.Add(colInfo);
        }

        //前処理条件読込
        private void LoadPreColumn(XmlNode column)
        {
            // is_zenkaku holds the integer value of the ZenkakuHankaku enum, not a flag.
            // SavePreColumn writes the same tag, so both sides must change together if it is
            // renamed.
            XmlNode targetNode;
            ListToolColumnPre colInfo = new ListToolColumnPre();

            //出力列名
            targetNode = column.SelectSingleNode("out_column_name/text()");
            if (targetNode != null) { colInfo.OutColumnName = targetNode.Value; }

            //スペースを削除
            targetNode = column.SelectSingleNode("remove_space/text()");
            if (targetNode != null)
            {
                colInfo.RemoveSpace = StringUtil.ParseBool(targetNode.Value);
            }

            //TABを削除
            targetNode = column.SelectSingleNode("remove_tab/text()");
            if (targetNode != null)
            {
                colInfo.RemoveTab = StringUtil.ParseBool(targetNode.Value);
            }

            //全角／半角
            targetNode = column.SelectSingleNode("is_zenkaku/text()");
            if (targetNode != null)
            {
                colInfo.ZenkakuHankaku = (ZenkakuHankaku)NumberUtil.ParseInt(targetNode.Value);
            }

            //URLエンコード
            targetNode = column.SelectSingleNode("url_encode/text()");
            if (targetNode != null)
            {
                colInfo.URLEncode = StringUtil.ParseBool(targetNode.Value);
            }

            this.OptionPreColumns.Add(colInfo);
        }

        //出力列読込
        private void LoadColumn(XmlNode column, LicenceInfo licence)
        {
            // Reads one output column. Several tags differ from their property names: is_tel_no
            // feeds IsTelNoSitei, is_address feeds IsAddressSitei, is_address_view feeds IsAddress
            // and is_pref_name feeds IsPrefNameOnly. SaveColumn writes the same pairs, so a rename
            // must change both methods.
            XmlNode targetNode;
            ListToolColumnInfo colInfo = new ListToolColumnInfo();

            //出力列名
            targetNode = column.SelectSingleNode("out_column_name/text()");
            if (targetNode != null) { colInfo.OutColumnName = targetNode.Value; }

            //新形式
            targetNode = column.SelectSingleNode("in_column_names");
            // Input column names come from in_column_names children. Each in_column_name's text is
            // passed to colInfo.SetInColumnNames in document order, and entries under other names
            // are skipped.
            if (targetNode != null)
            {
                foreach (XmlNode node in targetNode.ChildNodes)
                {
                    if (node.Name != "in_column_name") { continue; }
                    colInfo.SetInColumnNames(node.InnerText);
                }
            }

            //電話番号フラグ
            targetNode = column.SelectSingleNode("is_tel_no/text()");
            if (targetNode != null)
            {
                colInfo.IsTelNoSitei = StringUtil.ParseBool(targetNode.Value);
            }

            //郵便番号フラグ
            targetNode = column.SelectSingleNode("is_post_code_sitei/text()");
            if (targetNode != null)
            {
                colInfo.IsPostCodeSitei = StringUtil.ParseBool(targetNode.Value);
            }

            //住所フラグ
            targetNode = column.SelectSingleNode("is_address/text()");
            if (targetNode != null)
            {
                colInfo.IsAddressSitei = StringUtil.ParseBool(targetNode.Value);
            }

            //企業名フラグ
            targetNode = column.SelectSingleNode("is_company_name/text()");
            if (targetNode != null)
            {
                colInfo.IsCompanyNameSitei = StringUtil.ParseBool(targetNode.Value);
            }

            //件数フラグ
            targetNode = column.SelectSingleNode("is_count/text()");
            if (targetNode != null)
            {
                colInfo.IsCount = StringUtil.ParseBool(targetNode.Value);
            }

            //都道府県コード
            targetNode = column.SelectSingleNode("is_pref_code/text()");
            if (targetNode != null)
            {
                colInfo.IsPrefCode = StringUtil.ParseBool(targetNode.Value);
            }
            //都道府県名
            targetNode = column.SelectSingleNode("is_pref_name/text()");
            if (targetNode != null)
            {
                colInfo.IsPrefNameOnly = StringUtil.ParseBool(targetNode.Value);
            }
            //都道府県名称
            targetNode = column.SelectSingleNode("is_pref_name_all/text()");
            if (targetNode != null)
            {
                colInfo.IsPrefNameAll = StringUtil.ParseBool(targetNode.Value);
            }
            //郵便番号
            targetNode = column.SelectSingleNode("is_post_code/text()");
            if (targetNode != null)
            {
                colInfo.IsPostCode = StringUtil.ParseBool(targetNode.Value);
            }
            //住所分割（都道府県＋市区町村）
            targetNode = column.SelectSingleNode("is_addr_split1/text()");
            if (targetNode != null)
            {
                colInfo.IsAddrSplit1 = StringUtil.ParseBool(targetNode.Value);
            }
            //住所分割（町域名のみ）
            targetNode = column.SelectSingleNode("is_addr_split2/text()");
            if (targetNode != null)
            {
                colInfo.IsAddrSplit2 = StringUtil.ParseBool(targetNode.Value);
            }
            //住所分割（番地）
            targetNode = column.SelectSingleNode("is_addr_split3/text()");
            if (targetNode != null)
            {
                colInfo.IsAddrSplit3 = StringUtil.ParseBool(targetNode.Value);
            }
            //住所
            targetNode = column.SelectSingleNode("is_address_view/text()");
            if (targetNode != null)
            {
                colInfo.IsAddress = StringUtil.ParseBool(targetNode.Value);
            }
            //ファイル名
            targetNode = column.SelectSingleNode("is_file_name/text()");
            if (targetNode != null)
            {
                colInfo.IsFileName = StringUtil.ParseBool(targetNode.Value);
            }
            //外字フラグ
            targetNode = column.SelectSingleNode("is_gaiji/text()");
            if (targetNode != null)
            {
                colInfo.IsGaiji = StringUtil.ParseBool(targetNode.Value);
            }

            // is_barcode is read only under IsHuji. Without it, IsBarcode keeps the
            // ListToolColumnInfo default even if the file contains the tag.
            if (licence.IsHuji())
            {
                //is_barcode
                targetNode = column.SelectSingleNode("is_barcode/text()");
                if (targetNode != null)
                {
                    colInfo.IsBarcode = StringUtil.ParseBool(targetNode.Value);
                }
            }

            Columns.Add(colInfo);
        }

        //リストツールファイル読込
        private ListoolFile LoadListoolFile(XmlNode nodeFile)
        {
            // Accepts two layouts of a file element. With a file_name child, the name,
            // file_encoding and file_type children are read, with type defaulting to CSV and
            // encoding to an empty string. Without one, the element's own text is the path and
            // Shift_JIS and CSV are assumed. An element with neither keeps a new ListoolFile.
            XmlNode node;
            XmlNode nodeEnc, nodeName, nodeType;
            ListoolFile ret = new ListoolFile();

            string enc = null;
            string type = null;
            string fname = null;

            nodeEnc = nodeFile.SelectSingleNode("file_encoding");

            //新タグ構成
            nodeName = nodeFile.SelectSingleNode("file_name");
            // No file_name child means the layout where the path is the element's direct text.
            // SaveCondition only writes the layout with children.
            if (nodeName == null)
            {
                node = nodeFile.SelectSingleNode("text()");
                if (node != null)
                {
                    //実験ツールサイズ縮小対応のための移行対応
                    ret = AppCommon.GetListoolFile(node.Value, "Shift_JIS", "CSV");
                }
            }
            else
            {
                nodeType = nodeFile.SelectSingleNode("file_type");
                type = "CSV";
                if (nodeType != null)
                {
                    node = nodeType.SelectSingleNode("text()");
                    if (node != null)
                    {
                        type = node.Value;
                    }
                }

                // An empty encoding is passed on as is. For input files, CheckTab1 then requires
                // FileUtil.HanbetuEncoding to be able to determine the encoding from the file.
                enc = "";
                if (nodeEnc != null)
                {
                    node = nodeEnc.SelectSingleNode("text()");
                    if (node != null)
                    {
                        enc = node.Value;
                    }
                }

                fname = "";
                node = nodeName.SelectSingleNode("text()");
                if (node != null)
                {
                    fname = node.Value;
                }

                ret = AppCommon.GetListoolFile(fname, enc, type);
            }

            return ret;
        }


        /************************************************/
        public void SaveCondition(string path, LicenceInfo licence)
        {
            //保存用ファイル
            try
            {
                // Deleting first is best effort: any failure shows an error box and saving
                // continues, and FileMode.Create below truncates an existing file anyway.
                // FileShare.Read lets other readers open the file during the write. Exceptions
                // from File.Open or from writing are not caught, so ConfigPath changes only after
                // a save that completed.
                File.Delete(path);
            }
            catch (Exception)
            {
                MessageUtil.Error(null, "保存前のファイル削除に失敗しましたがそのまま続行します。", "エラー");
            }

            //設定ファイル保存
            using (FileStream fs = File.Open(path, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                SaveCondition(fs, licence);
            }
            this.ConfigPath = path;
        }

        /// <summary>
        /// Builds the whole condition document in memory and writes it to stream with one Save call
        /// at the end. Every base setting is written even when its option is off, and every list
        /// container is written even when empty. An empty string field is saved as an element with
        /// no text, which LoadCondition treats the same as a missing element.
        /// </summary>
        private void SaveCondition(Stream stream, LicenceInfo licence)
        {
            XmlDocument xml = new XmlDocument();
            XmlElement cond = xml.CreateElement("condition");

            //宣言
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "utf-8", null));

            //ルートノード
            xml.AppendChild(cond);

            XmlElement fromFiles = xml.CreateElement("from_files");
            cond.AppendChild(fromFiles);

            XmlElement fromFile, fromNode;
            // Each input file is written in the layout with file_name, file_encoding and file_type
            // children, in list order, which LoadListoolFile reads back in the same order.
            foreach (ListoolFile file in this.FromFiles)
            {
                fromFile = xml.CreateElement("from_file");

                fromNode = xml.CreateElement("file_name");
                fromNode.AppendChild(xml.CreateTextNode(file.FullName));
                fromFile.AppendChild(fromNode);

                fromNode = xml.CreateElement("file_encoding");
                fromNode.AppendChild(xml.CreateTextNode(file.EncodingName));
                fromFile.AppendChild(fromNode);

                fromNode = xml.CreateElement("file_type");
                fromNode.AppendChild(xml.CreateTextNode(file.FileType));
                fromFile.AppendChild(fromNode);

                fromFiles.AppendChild(fromFile);
            }

            // to_file uses the same three-child layout as each from_file.
            XmlElement toFile = xml.CreateElement("to_file");
            XmlElement toNode = xml.CreateElement("file_name");
            toNode.AppendChild(xml.CreateTextNode(this.ToFile.FullName));
            toFile.AppendChild(toNode);

            toNode = xml.CreateElement("file_encoding");
            toNode.AppendChild(xml.CreateTextNode(this.ToFile.EncodingName));
            toFile.AppendChild(toNode);

            toNode = xml.CreateElement("file_type");
            toNode.AppendChild(xml.CreateTextNode(this.ToFile.FileType));
            toFile.AppendChild(toNode);

            cond.AppendChild(toFile);



            XmlElement columns = xml.CreateElement("columns");
            cond.AppendChild(columns);

            // SaveColumn needs licence because is_barcode is written only under IsHuji.
            foreach (ListToolColumnInfo col in this.Columns)
            {
                SaveColumn(xml, columns, col, licence);
            }


            //option_pre
            XmlElement optionPre = xml.CreateElement("option_pre");
            optionPre.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(this.OptionPre)));
            cond.AppendChild(optionPre);

            columns = xml.CreateElement("option_pre_columns");
            cond.AppendChild(columns);
            foreach (ListToolColumnPre col in this.OptionPreColumns)
            {
                this.SavePreColumn(xml, columns, col);
            }

            //option_del_kuhaku_gyo
            XmlElement optionDelKuhakuGyo = xml.CreateElement("option_del_kuhaku_gyo");
            optionDelKuhakuGyo.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(this.OptionDelKuhakuGyo)));
            cond.AppendChild(optionDelKuhakuGyo);

            //option_tel_no_split
            XmlElement optionTelNoSplit = xml.CreateElement("option_tel_no_split");
            optionTelNoSplit.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(this.OptionTelNoSplit)));
            cond.AppendChild(optionTelNoSplit);

            //option_tel_no_split_type
            XmlElement optionTelNoSplitType = xml.CreateElement("option_tel_no_split_type");
            // Enum values are written as their integer value, which LoadCondition turns back with
            // NumberUtil.ParseInt and a cast.
            optionTelNoSplitType.AppendChild(xml.CreateTextNode(((int)this.OptionTelNoSplitType).ToString()));
            cond.AppendChild(optionTelNoSplitType);

            //option_replace
            XmlElement optionReplace = xml.CreateElement("option_replace");
            optionReplace.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(this.OptionReplace)));
            cond.AppendChild(optionReplace);

            columns = xml.CreateElement("option_replace_columns");
            cond.AppendChild(columns);
            foreach (ListToolColumnReplace col in this.OptionReplaceColumns)
            {
                this.SaveReplaceColumn(xml, columns, col);
            }

            //option_kotei
            XmlElement optionKotei = xml.CreateElement("option_kotei");
            optionKotei.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(this.OptionKotei)));
            cond.AppendChild(optionKotei);

            columns = xml.CreateElement("option_kotei_columns");
            cond.AppendChild(columns);
            foreach (ListToolColumnKotei col in this.OptionKoteiColumns)
            {
                this.SaveKoteiColumn(xml, columns, col);
            }

            //option_company_name_unify
            XmlElement optionCompanyNameUnify = xml.CreateElement("option_company_name_unify");
            optionCompanyNameUnify.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(this.OptionCompanyNameUnify)));
            cond.AppendChild(optionCompanyNameUnify);

            //option_company_name_unify_type
            XmlElement optionCompanyNameUnifyType = xml.CreateElement("option_company_name_unify_type");
            optionCompanyNameUnifyType.AppendChild(xml.CreateTextNode(((int)this.OptionCompanyNameUnifyType).ToString()));
            cond.AppendChild(optionCompanyNameUnifyType);

            //option_address_unify_flg
            XmlElement option_address_unify_flg = xml.CreateElement("option_address_unify");
            option_address_unify_flg.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(this.OptionAddressUnify)));
            cond.AppendChild(option_address_unify_flg);

            //option_address_unify_type
            XmlElement optionAddressUnifyType = xml.CreateElement("option_address_unify_type");
            optionAddressUnifyType.AppendChild(xml.CreateTextNode(((int)this.OptionAddressUnifyType).ToString()));
            cond.AppendChild(optionAddressUnifyType);

            //option_remove_dupl
            XmlElement optionRemoveDupl = xml.CreateElement("option_remove_dupl");
            optionRemoveDupl.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(this.OptionRemoveDupl)));
            cond.AppendChild(optionRemoveDupl);

            XmlElement optionRemoveDuplColumns = xml.CreateElement("option_remove_dupl_columns");
            cond.AppendChild(optionRemoveDuplColumns);

            XmlElement optionRemoveDuplColumnElement;
            // Plain string lists are written as column elements whose text is the name, matching
            // the InnerText read on load.
            foreach (string optionRemoveDuplColumn in this.OptionRemoveDuplColumns)
            {
                optionRemoveDuplColumnElement = xml.CreateElement("column");
                optionRemoveDuplColumnElement.AppendChild(xml.CreateTextNode(optionRemoveDuplColumn));
                optionRemoveDuplColumns.AppendChild(optionRemoveDuplColumnElement);
            }

            //option_count
            XmlElement optionCount = xml.CreateElement("option_count");
            optionCount.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(this.OptionCount)));
            cond.AppendChild(optionCount);

            XmlElement optionCountColumns = xml.CreateElement("option_count_columns");
            cond.AppendChild(optionCountColumns);

            XmlElement optionCountColumnElement;
            foreach (string optionCountColumn in this.OptionCountColumns)
            {
                optionCountColumnElement = xml.CreateElement("column");
                optionCountColumnElement.AppendChild(xml.CreateTextNode(optionCountColumn));
                optionCountColumns.AppendChild(optionCountColumnElement);
            }

            XmlElement optionCountToFile = xml.CreateElement("option_count_to_file");
            // Only the path of the count output file is written. Its encoding and type are not
            // saved and are taken from to_file on reload.
            optionCountToFile.AppendChild(xml.CreateTextNode(this.OptionCountToFile.FullName));
            cond.AppendChild(optionCountToFile);

            //option_filter
            XmlElement optionFilterFlg = xml.CreateElement("option_filter");
            optionFilterFlg.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(this.OptionFilter)));
            cond.AppendChild(optionFilterFlg);

            //option_filter_conbine
            XmlElement optionFilterConbine = xml.CreateElement("option_filter_conbine");
            optionFilterConbine.AppendChild(xml.CreateTextNode(((int)this.OptionFilterConbine).ToString()));
            cond.AppendChild(optionFilterConbine);

            columns = xml.CreateElement("option_filter_columns");
            cond.AppendChild(columns);
            foreach (ListToolColumnFilter col in this.OptionFilterColumns)
            {
                this.SaveFilterColumn(xml, columns, col);
            }

            //option_sort
            XmlElement optionSortFlg = xml.CreateElement("option_sort");
            optionSortFlg.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(this.OptionSort)));
            cond.AppendChild(optionSortFlg);

            columns = xml.CreateElement("option_sort_columns");
            cond.AppendChild(columns);
            foreach (ListToolColumnSort col in this.OptionSortColumns)
            {
                this.SaveSortColumn(xml, columns, col);
            }

            //option_cross
            XmlElement optionCrossFlg = xml.CreateElement("option_cross");
            optionCrossFlg.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(this.OptionCross)));
            cond.AppendChild(optionCrossFlg);

            //option_cross_row
            XmlElement optionCrossRow = xml.CreateElement("option_cross_row");
            optionCrossRow.AppendChild(xml.CreateTextNode(this.OptionCrossRow));
            cond.AppendChild(optionCrossRow);

            //option_cross_column
            XmlElement optionCrossColumn = xml.CreateElement("option_cross_column");
            optionCrossColumn.AppendChild(xml.CreateTextNode(this.OptionCrossColumn));
            cond.AppendChild(optionCrossColumn);

            //option_cross_calc
            XmlElement optionCrossCalc = xml.CreateElement("option_cross_calc");
            optionCrossCalc.AppendChild(xml.CreateTextNode(this.OptionCrossCalc));
            cond.AppendChild(optionCrossCalc);

            //option_cross_calc_count
            XmlElement optionCrossCalcCount = xml.CreateElement("option_cross_calc_count");
            optionCrossCalcCount.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(this.OptionCrossCalcCount)));
            cond.AppendChild(optionCrossCalcCount);

            //option_cross_to_file
            XmlElement optionCrossToFile = xml.CreateElement("option_cross_to_file");
            optionCrossToFile.AppendChild(xml.CreateTextNode(this.OptionCrossToFile.FullName));
            cond.AppendChild(optionCrossToFile);

            //option_db_engine
            XmlElement optionDBEngine = xml.CreateElement("option_db_engine");
            optionDBEngine.AppendChild(xml.CreateTextNode(((int)this.OptionDBEngine).ToString()));
            cond.AppendChild(optionDBEngine);

            //base版はここまで。
            //ここから法人本社HUJI版
            if (licence.IsHuji())
            {
                //option_bulk
                XmlElement optionBulkFlg = xml.CreateElement("option_bulk");
                // Written only under IsHuji, mirroring the load side, so a file saved without that
                // licence carries no option_bulk elements.
                optionBulkFlg.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(this.OptionBulk)));
                cond.AppendChild(optionBulkFlg);

                //option_bulk_column
                XmlElement optionBulkColumn = xml.CreateElement("option_bulk_column");
                optionBulkColumn.AppendChild(xml.CreateTextNode(this.OptionBulkColumn));
                cond.AppendChild(optionBulkColumn);
            }

            //保存
            xml.Save(stream);
        }

        //filter条件保存
        private void SaveFilterColumn(XmlDocument xml, XmlElement parent, ListToolColumnFilter colInfo)
        {
            //子ノード
            XmlElement column = xml.CreateElement("column");
            // The column element is attached to parent before its children are added.
            // LoadFilterColumn finds each child by tag name, so the order of out_column_name,
            // filter and type does not matter.
            parent.AppendChild(column);

            //出力列名
            XmlElement outColName = xml.CreateElement("out_column_name");
            outColName.AppendChild(xml.CreateTextNode(colInfo.OutColumnName));
            column.AppendChild(outColName);

            //絞込み文字列
            XmlElement filter = xml.CreateElement("filter");
            filter.AppendChild(xml.CreateTextNode(colInfo.Filter));
            column.AppendChild(filter);

            //絞込み条件区分
            XmlElement filterType = xml.CreateElement("type");
            filterType.AppendChild(xml.CreateTextNode(((int)colInfo.Type).ToString()));
            column.AppendChild(filterType);
        }

        //sort条件保存
        private void SaveSortColumn(XmlDocument xml, XmlElement parent, ListToolColumnSort colInfo)
        {
            //子ノード
            XmlElement column = xml.CreateElement("column");
            // Writes out_column_name, type as an integer and is_date as BoolToString text, which
            // are the three tags LoadSortColumn reads.
            parent.AppendChild(column);

            //出力列名
            XmlElement outColName = xml.CreateElement("out_column_name");
            outColName.AppendChild(xml.CreateTextNode(colInfo.OutColumnName));
            column.AppendChild(outColName);

            //並替え条件区分
            XmlElement sortType = xml.CreateElement("type");
            sortType.AppendChild(xml.CreateTextNode(((int)colInfo.Type).ToString()));
            column.AppendChild(sortType);

            //日付フラグ
            XmlElement sortIsDateFlg = xml.CreateElement("is_date");
            sortIsDateFlg.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsDate)));
            column.AppendChild(sortIsDateFlg);
        }

        //文字列置換条件保存
        private void SaveReplaceColumn(XmlDocument xml, XmlElement parent, ListToolColumnReplace colInfo)
        {
            //子ノード
            XmlElement column = xml.CreateElement("column");
            // from and to are written as text nodes even when empty, and an empty one reloads as
            // the ListToolColumnReplace default.
            parent.AppendChild(column);

            //出力列名
            XmlElement outColName = xml.CreateElement("out_column_name");
            outColName.AppendChild(xml.CreateTextNode(colInfo.OutColumnName));
            column.AppendChild(outColName);

            //置換文字列FROM
            XmlElement from = xml.CreateElement("from");
            from.AppendChild(xml.CreateTextNode(colInfo.From));
            column.AppendChild(from);

            //置換文字列TO
            XmlElement to = xml.CreateElement("to");
            to.AppendChild(xml.CreateTextNode(colInfo.To));
            column.AppendChild(to);

            //置換文字列正規表現
            XmlElement reg = xml.CreateElement("reg");
            reg.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.Reg)));
            column.AppendChild(reg);
        }

        //固定文字列列追加条件保存
        private void SaveKoteiColumn(XmlDocument xml, XmlElement parent, ListToolColumnKotei colInfo)
        {
            //子ノード
            XmlElement column = xml.CreateElement("column");
            // basyo is written as the integer value of HuyoBasyo for LoadKoteiColumn to cast back.
            parent.AppendChild(column);

            //出力列名
            XmlElement outColName = xml.CreateElement("out_column_name");
            outColName.AppendChild(xml.CreateTextNode(colInfo.OutColumnName));
            column.AppendChild(outColName);

            //固定文字列
            XmlElement kotei = xml.CreateElement("kotei");
            kotei.AppendChild(xml.CreateTextNode(colInfo.Kotei));
            column.AppendChild(kotei);

            //出力場所
            XmlElement basyo = xml.CreateElement("basyo");
            basyo.AppendChild(xml.CreateTextNode(((int)colInfo.HuyoBasyo).ToString()));
            column.AppendChild(basyo);

        }

        //前処理条件保存
        private void SavePreColumn(XmlDocument xml, XmlElement parent, ListToolColumnPre colInfo)
        {
            //子ノード
            XmlElement column = xml.CreateElement("column");
            // Writes the same five tags LoadPreColumn reads, including is_zenkaku as the integer
            // of ZenkakuHankaku.
            parent.AppendChild(column);

            //出力列名
            XmlElement outColName = xml.CreateElement("out_column_name");
            outColName.AppendChild(xml.CreateTextNode(colInfo.OutColumnName));
            column.AppendChild(outColName);

            //スペースを削除
            XmlElement removeSpace = xml.CreateElement("remove_space");
            removeSpace.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.RemoveSpace)));
            column.AppendChild(removeSpace);

            //TABをを削除
            XmlElement removeTap = xml.CreateElement("remove_tab");
            removeTap.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.RemoveTab)));
            column.AppendChild(removeTap);

            //全角／半角
            XmlElement isZenkaku = xml.CreateElement("is_zenkaku");
            isZenkaku.AppendChild(xml.CreateTextNode(((int)colInfo.ZenkakuHankaku).ToString()));
            column.AppendChild(isZenkaku);

            //URLエンコード
            XmlElement URLEncode = xml.CreateElement("url_encode");
            URLEncode.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.URLEncode)));
            column.AppendChild(URLEncode);
        }

        //出力列保存
        private void SaveColumn(XmlDocument xml, XmlElement parent, ListToolColumnInfo colInfo, LicenceInfo licence)
        {
            //子ノード
            XmlElement column = xml.CreateElement("column");
            // Appends the column element first and then fills it. LoadColumn selects each child by
            // name, so the child order here is free.
            parent.AppendChild(column);

            //出力列名
            XmlElement outColName = xml.CreateElement("out_column_name");
            outColName.AppendChild(xml.CreateTextNode(colInfo.OutColumnName));
            column.AppendChild(outColName);

            XmlElement inColNames = xml.CreateElement("in_column_names");
            column.AppendChild(inColNames);
            XmlElement inColName;

            //入力列名（保存は新形式で保存）
            foreach (InColumn item in colInfo.InColumns)
            {
                inColName = xml.CreateElement("in_column_name");
                inColName.AppendChild(xml.CreateTextNode(item.ToString()));
                inColNames.AppendChild(inColName);
            }

            //電話番号フラグ
            XmlElement isTelNo = xml.CreateElement("is_tel_no");
            isTelNo.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsTelNoSitei)));
            column.AppendChild(isTelNo);

            //郵便番号フラグ
            XmlElement isPostCodeSitei = xml.CreateElement("is_post_code_sitei");
            isPostCodeSitei.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsPostCodeSitei)));
            column.AppendChild(isPostCodeSitei);

            //住所フラグ
            XmlElement isAddressSitei = xml.CreateElement("is_address");
            isAddressSitei.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsAddressSitei)));
            column.AppendChild(isAddressSitei);

            //企業名フラグ
            XmlElement isCompanyNameSitei = xml.CreateElement("is_company_name");
            isCompanyNameSitei.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsCompanyNameSitei)));
            column.AppendChild(isCompanyNameSitei);

            //件数フラグ
            XmlElement isCount = xml.CreateElement("is_count");
            isCount.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsCount)));
            column.AppendChild(isCount);

            //都道府県コード
            XmlElement isPrefCode = xml.CreateElement("is_pref_code");
            isPrefCode.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsPrefCode)));
            column.AppendChild(isPrefCode);
            //都道府県名
            XmlElement isPrefName = xml.CreateElement("is_pref_name");
            isPrefName.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsPrefNameOnly)));
            column.AppendChild(isPrefName);
            //都道府県名称
            XmlElement isPrefNameAll = xml.CreateElement("is_pref_name_all");
            isPrefNameAll.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsPrefNameAll)));
            column.AppendChild(isPrefNameAll);
            //郵便番号
            XmlElement isPostCode = xml.CreateElement("is_post_code");
            isPostCode.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsPostCode)));
            column.AppendChild(isPostCode);
            //住所分割（都道府県＋市区町村）
            XmlElement isAddrSplit1 = xml.CreateElement("is_addr_split1");
            isAddrSplit1.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsAddrSplit1)));
            column.AppendChild(isAddrSplit1);
            //住所分割（町域名のみ）
            XmlElement isAddrSplit2 = xml.CreateElement("is_addr_split2");
            isAddrSplit2.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsAddrSplit2)));
            column.AppendChild(isAddrSplit2);
            //住所分割（番地）
            XmlElement isAddrSplit3 = xml.CreateElement("is_addr_split3");
            isAddrSplit3.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsAddrSplit3)));
            column.AppendChild(isAddrSplit3);
            //住所
            XmlElement isAddress = xml.CreateElement("is_address_view");
            isAddress.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsAddress)));
            column.AppendChild(isAddress);
            //ファイル名
            XmlElement isFileName = xml.CreateElement("is_file_name");
            isFileName.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsFileName)));
            column.AppendChild(isFileName);
            //外字フラグ
            XmlElement isGaiji = xml.CreateElement("is_gaiji");
            isGaiji.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsGaiji)));
            column.AppendChild(isGaiji);

            // is_barcode is written only under IsHuji, matching LoadColumn, which reads it only
            // under the same condition.
            if (licence.IsHuji())
            {
                //is_barcode
                XmlElement isBarcode = xml.CreateElement("is_barcode");
                isBarcode.AppendChild(xml.CreateTextNode(StringUtil.BoolToString(colInfo.IsBarcode)));
                column.AppendChild(isBarcode);
            }
        }

        //------------------------------------------------------
        //事前入力エラーチェック
        //------------------------------------------------------
        public bool CheckInput(LicenceInfo licence, FormListTool form, bool isCommand, bool isAutoExec)
        {
            //入力エラーチェック
            if (!CheckTab2(form, isCommand, isAutoExec)) { return false; }
            if (!CheckTab3(form, isCommand, isAutoExec)) { return false; }

            // Tab 4 settings are checked only when licence.IsHuji() is true, matching the licence
            // gate on loading and saving OptionBulk.
            if (licence.IsHuji())
            {
                if (!CheckTab4(form, isCommand, isAutoExec)) { return false; }
            }

            // CheckTab1 runs last, with onlyInput false so that the output checks are included. It
            // may ask whether to overwrite an existing output file, so that question appears only
            // after the other tabs have passed. Each check stops at its first problem, so one call
            // shows at most one error message.
            if (!CheckTab1(false, form, isCommand, isAutoExec)) { return false; }

            return true;
        }

        //------------------------------------------------------
        //リストツールの事前チェック　タブ１入力
        //------------------------------------------------------
        public bool CheckTab1(bool onlyInput, FormListTool form, bool isCommand, bool isAutoExec)
        {
            // Validates the input files and, unless onlyInput is set, the output file. Returns
            // false at the first problem after reporting it. In GUI mode focus moves to tabPage1,
            // and for input-file errors also to the grid cell of row i. inputFileNames collects
            // accepted paths so later rows and the output path can be tested for repeats.
            string file1;
            string enc1;
            HashSet<string> inputFileNames = new HashSet<string>();
            
            //入力ファイル
            if (this.FromFiles.Count == 0)
            {
                OutPutErrorMessage("入力ファイルが選択されていません。", isCommand, form);
                if (!isCommand) { this.ErrorFocus(form, null, form.tabPage1, null, null); }

                return false;
            }

            for (int i = 0; i < this.FromFiles.Count; i++)
            {
                // Row i of dgvTab1FileFrom is taken to show FromFiles[i], because that is the cell
                // ErrorFocus selects when this row fails.
                file1 = this.FromFiles[i].FullName;
                enc1 = this.FromFiles[i].EncodingName;

                // Input checks run in a fixed order per row: existence, readability, repeat, then
                // encoding. The first one that fails is the one reported.
                if (!File.Exists(file1))
                {
                    OutPutErrorMessage("入力ファイル[" + file1 + "]が存在しません。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, null, form.tabPage1, form.dgvTab1FileFrom, form.dgvTab1FileFrom[form.dgvFileFromTxtFileName.Index, i]); }

                    return false;
                }

                // FileUtil.CheckReadable is only reached for files that exist.
                if (!FileUtil.CheckReadable(file1))
                {
                    OutPutErrorMessage("入力ファイル[" + file1 + "]が読み込みできません。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, null, form.tabPage1, form.dgvTab1FileFrom, form.dgvTab1FileFrom[form.dgvFileFromTxtFileName.Index, i]); }

                    return false;
                }

                // Compares FullName strings with the HashSet's default, case-sensitive comparer.
                // For example, the same path listed on rows 0 and 1 passes on row 0 and fails on
                // row 1.
                if (inputFileNames.Contains(file1))
                {
                    OutPutErrorMessage("入力ファイル[" + file1 + "]が重複しています。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, null, form.tabPage1, form.dgvTab1FileFrom, form.dgvTab1FileFrom[form.dgvFileFromTxtFileName.Index, i]); }

                    return false;
                }

                // FileUtil.HanbetuEncoding is called only when no encoding was given, and an
                // explicit encoding is accepted as is. This error focuses the encoding combo
                // column instead of the file name column.
                if (StringUtil.IsKara(enc1) && StringUtil.IsKara(FileUtil.HanbetuEncoding(file1)))
                {
                    OutPutErrorMessage("入力ファイル[" + file1 + "]の文字コードが判別できません。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, null, form.tabPage1, form.dgvTab1FileFrom, form.dgvTab1FileFrom[form.dgvFileFromCmbMojiCode.Index, i]); }

                    return false;
                }

                // A path is added only after it passes every check for its row.
                inputFileNames.Add(file1);
            }

            // With onlyInput true, only the input files are validated; CheckInput always passes
            // false.
            if (onlyInput) { return true; }

            //出力ファイル
            string outputFile = this.ToFile.FullName;


            // Output-file errors have no grid row, so ErrorFocus selects tabPage1 and focuses
            // textBoxTab1FileTo.
            if (StringUtil.IsKara(outputFile))
            {
                OutPutErrorMessage("出力先ファイルが入力されていません。", isCommand, form);
                if (!isCommand) { this.ErrorFocus(form, form.textBoxTab1FileTo, form.tabPage1, null, null); }

                return false;
            }

            // Path.GetDirectoryName of a bare file name gives an empty string, and
            // Directory.Exists of that is false, so the output path must include a directory part.
            if (!Directory.Exists(Path.GetDirectoryName(outputFile)))
            {
                OutPutErrorMessage("出力先ディレクトリが存在しません。", isCommand, form);
                if (!isCommand) { this.ErrorFocus(form, form.textBoxTab1FileTo, form.tabPage1, null, null); }
                return false;
            }

            // Uses the same exact string match as the input repeat check to stop the output from
            // naming one of the input files.
            if (inputFileNames.Contains(outputFile))
            {
                OutPutErrorMessage("出力先ファイルが入力ファイルと重複しています。", isCommand, form);
                if (!isCommand) { this.ErrorFocus(form, form.textBoxTab1FileTo, form.tabPage1, null, null); }

                return false;
            }

            // The writability check comes after the directory and repeat checks, so those messages
            // take precedence.
            if (!FileUtil.CheckWritable(outputFile))
            {
                OutPutErrorMessage("出力先ファイルが書き込みできません。", isCommand, form);
                if (!isCommand) { this.ErrorFocus(form, form.textBoxTab1FileTo, form.tabPage1, null, null); }

                return false;
            }

            // An existing output file is handled by mode. Command mode fails unless OverWrite is
            // set. GUI mode with isAutoExec overwrites without asking. Interactive GUI mode asks,
            // and answering No returns false without any further message.
            if (File.Exists(outputFile))
            {
                if (isCommand)
                {
                    if (!this.OverWrite)
                    {
                        OutPutErrorMessage("保存先ファイルが存在します。", isCommand, form);
                        if (!isCommand) { this.ErrorFocus(form, form.textBoxTab1FileTo, form.tabPage1, null, null); }

                        return false;
                    }
                }
                else
                {
                    if (!isAutoExec)
                    {
                        if (MessageUtil.Question(form, "すでに保存先ファイルが存在します。上書きしますか？", form.Text) == DialogResult.No)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        //------------------------------------------------------
        //リストツールの事前チェック　タブ２出力列条件
        //------------------------------------------------------
        private bool CheckTab2(FormListTool form, bool isCommand, bool isAutoExec)
        {
            // Validates the output column list in two passes: per-column rules inside the loop,
            // then dependencies between derived outputs and designated source columns after it.
            // The exists flags record which derived outputs appear anywhere, and the selected
            // flags record which source roles were assigned. Dependency errors therefore focus
            // only tabPage2, not a cell.
            string newColName;
            HashSet<string> newColNameHash = new HashSet<string>();

            bool existsPref = false;
            bool existsPostCode = false;
            bool existsAddrSplit1 = false;
            bool existsAddrSplit2 = false;
            bool existsAddrSplit3 = false;
            bool existsAddress = false;
            bool existsBarcode = false;

            bool selectedPostCodeSitei = false;
            bool selectedAddressSitei = false;

            ListToolColumnInfo col = null;

            // An empty list fails first, before any per-column rule.
            if (this.Columns.Count <= 0)
            {
                OutPutErrorMessage("出力列が存在しません。", isCommand, form);
                if (!isCommand) { this.ErrorFocus(form, form.dgvTab2ColInfo, form.tabPage2, null, null); }

                return false;
            }

            // The column count must lie between 1 and AppConst.TT_LIST_MAX_COL_COUNT2 inclusive.
            if (this.Columns.Count > AppConst.TT_LIST_MAX_COL_COUNT2)
            {
                OutPutErrorMessage("出力列数は" + AppConst.TT_LIST_MAX_COL_COUNT2.ToString() + "以内です。", isCommand, form);
                if (!isCommand) { this.ErrorFocus(form, form.dgvTab2ColInfo, form.tabPage2, null, null); }

                return false;
            }

            for (int i = 0; i < this.Columns.Count; i++)
            {
                col = this.Columns[i];

                // The name is passed through StringUtil.KaraTo with an empty-string fallback
                // before the emptiness and repeat checks.
                newColName = StringUtil.KaraTo(col.OutColumnName, "");

                if (StringUtil.IsKara(newColName))
                {
                    OutPutErrorMessage("出力列名を入力してください。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, null, form.tabPage2, form.dgvTab2ColInfo, form.dgvTab2ColInfo[form.dgvColInfoTextOutPutColName.Index, i]); }

                    return false;
                }

                // Names must be unique by exact match; two columns both named Name fail on the
                // second one.
                if (newColNameHash.Contains(newColName))
                {
                    OutPutErrorMessage("出力列名が重複しています。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, null, form.tabPage2, form.dgvTab2ColInfo, form.dgvTab2ColInfo[form.dgvColInfoTextOutPutColName.Index, i]); }
                    return false;
                }
                newColNameHash.Add(newColName);

                //件数
                if (col.IsCount && !OptionCount)
                {
                    // A count column depends on tab 3, so this tab 2 check reads the OptionCount
                    // setting as well.
                    OutPutErrorMessage("件数列がある場合は「" + form.tabPage3.Text + "」の件数をチェックする必要があります。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, null, form.tabPage2, form.dgvTab2ColInfo, form.dgvTab2ColInfo[form.dgvColInfoTextInputColName.Index, i]); }

                    return false;
                }

                // Flags are gathered across all rows, so a derived output in one row can be
                // satisfied by a source role assigned in another row.
                if (col.IsPrefCode || col.IsPrefNameOnly || col.IsPrefNameAll) { existsPref = true; }
                if (col.IsPostCode) { existsPostCode = true; }
                if (col.IsAddrSplit1) { existsAddrSplit1 = true; }
                if (col.IsAddrSplit2) { existsAddrSplit2 = true; }
                if (col.IsAddrSplit3) { existsAddrSplit3 = true; }
                if (col.IsAddress) { existsAddress = true; }
                if (col.IsBarcode) { existsBarcode = true; }

                if (col.IsPostCodeSitei) { selectedPostCodeSitei = true; }
                if (col.IsAddressSitei) { selectedAddressSitei = true; }

                //全項目が空の場合はエラー(is_fileの場合を考慮する)
                if (!col.IsCount && !col.IsPrefCode && !col.IsPrefNameOnly && !col.IsPrefNameAll && !col.IsPostCode && !col.IsAddrSplit1 && !col.IsAddrSplit2 && !col.IsAddrSplit3 && !col.IsAddress && !col.IsFileName && !col.IsBarcode && col.InColumns.Count == 0)
                {
                    // A column must produce something: at least one input column or one of the
                    // derived flags. A column with only IsFileName set and no InColumns passes,
                    // while one with nothing set fails. IsTelNoSitei, IsGaiji and the other Sitei
                    // flags do not count here.
                    OutPutErrorMessage("入力列名を入力してください。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, null, form.tabPage2, form.dgvTab2ColInfo, form.dgvTab2ColInfo[form.dgvColInfoTextInputColName.Index, i]); }

                    return false;
                }
            }

            // Prefecture, postal-code and address-split outputs need some column with
            // IsAddressSitei. These checks run after the loop, so per-row errors are always
            // reported first.
            if (existsPref && !selectedAddressSitei)
            {
                OutPutErrorMessage("住所→都道府県コード、名称変換結果を含める場合は住所列が必要です。", isCommand, form);

                if (!isCommand) { this.ErrorFocus(form, null, form.tabPage2, null, null); }

                return false;
            }

            if (existsPostCode && !selectedAddressSitei)
            {
                OutPutErrorMessage("住所→郵便番号変換結果を含める場合は住所列が必要です。", isCommand, form);

                if (!isCommand) { this.ErrorFocus(form, null, form.tabPage2, null, null); }

                return false;
            }

            if ((existsAddrSplit1 || existsAddrSplit2 || existsAddrSplit3) && !selectedAddressSitei)
            {
                OutPutErrorMessage("住所分割結果を含める場合は住所列が必要です。", isCommand, form);

                if (!isCommand) { this.ErrorFocus(form, null, form.tabPage2, null, null); }

                return false;

            }

            // A postal-code-to-address output (IsAddress) needs some column with IsPostCodeSitei.
            if (existsAddress && !selectedPostCodeSitei)
            {
                OutPutErrorMessage("郵便番号→住所変換結果を含める場合は郵便番号列が必要です。", isCommand, form);

                if (!isCommand) { this.ErrorFocus(form, null, form.tabPage2, null, null); }

                return false;
            }

            // A barcode needs both a postal-code column and an address column somewhere in the
            // list.
            if (existsBarcode && !(selectedPostCodeSitei && selectedAddressSitei))
            {
                OutPutErrorMessage("カスタマーバーコード列を含める場合は郵便番号、住所列が必要です。", isCommand, form);

                if (!isCommand) { this.ErrorFocus(form, null, form.tabPage2, null, null); }

                return false;
            }

            return true;

        }

        //------------------------------------------------------
        //リストツールの事前チェック　タブ３オプション
        //------------------------------------------------------
        private bool CheckTab3(FormListTool form, bool isCommand, bool isAutoExec)
        {
            // Checks each enabled option in turn and returns at the first failure. name holds the
            // option checkbox's caption so messages are prefixed with it. exists is reset before
            // each section that scans Columns. i counts list entries so a failing entry's grid
            // cell can be focused, which requires grid row i to show entry i.
            bool exists = false;
            int i = 0;
            string name = null;

            //前処理
            if (OptionPre)
            {
                name = form.checkTab3Pre.Text;

                DataGridViewComboBoxCell c;
                // checkDupl is false here, so one output column may have several preprocessing
                // rows. On failure, c is the combo cell of the failing row, or null when the list
                // was empty.
                if (!CheckOutputColName(form.dgvTab3Pre, form.dgvPreComboOutputColName.Index, false, form, isCommand, this.OptionPreColumns, name, out c))
                {
                    if (!isCommand)
                    {
                        ErrorFocus(form, form.checkTab3Pre, form.tabPage3, form.dgvTab3Pre, c);
                    }
                    return false;
                }

                i = 0;
                foreach (ListToolColumnPre col in this.OptionPreColumns)
                {
                    // ZenkakuHankaku.Kara is treated as no conversion. A row with every box off
                    // and that value does nothing and is rejected, with focus on its space-delete
                    // cell.
                    if (!col.RemoveSpace && !col.RemoveTab && !col.URLEncode && col.ZenkakuHankaku == ZenkakuHankaku.Kara)
                    {
                        OutPutErrorMessage(name + ":前処理が何も指定されていません。", isCommand, form);
                        if (!isCommand) { this.ErrorFocus(form, form.checkTab3Pre, form.tabPage3, form.dgvTab3Pre, form.dgvTab3Pre[form.dgvPreCheckSpaceDelete.Index, i]); }

                        return false;
                    }
                    i++;
                }
            }

            //電話番号分割
            exists = false;
            // Any one column with IsTelNoSitei satisfies this option. The loop does not stop
            // early, but the outcome is the same.
            if (OptionTelNoSplit)
            {
                name = form.checkTab3SplitTel.Text;

                //条件出力列名にともなう存在チェック
                foreach (ListToolColumnInfo col in Columns)
                {
                    if (col.IsTelNoSitei) { exists = true; }
                }

                if (!exists)
                {
                    OutPutErrorMessage(name + ":電話番号分割がチェックされていますが、列情報に電話番号列が指定されていません。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, form.checkTab3SplitTel, form.tabPage3, null, null); }

                    return false;
                }
            }

            //文字列置換
            if (OptionReplace)
            {
                name = form.checkTab3Replace.Text;

                DataGridViewComboBoxCell c;
                if (!CheckOutputColName(form.dgvTab3Replace, form.dgvReplaceComboOutputColName.Index, false, form, isCommand, this.OptionReplaceColumns, name, out c))
                {
                    if (!isCommand)
                    {
                        ErrorFocus(form, form.checkTab3Replace, form.tabPage3, form.dgvTab3Replace, c);
                    }
                    return false;
                }

                i = 0;
                foreach (ListToolColumnReplace col in this.OptionReplaceColumns)
                {
                    // With Reg set, only an entirely empty rule is rejected; without it, From must
                    // be non-empty while To may be empty. For example, From empty and To x passes
                    // with Reg true and fails with Reg false.
                    if (col.Reg)
                    {
                        if (StringUtil.IsKara(col.From) && StringUtil.IsKara(col.To))
                        {
                            OutPutErrorMessage(name + ":置換文字列[FROM]または[TO]が未入力です。", isCommand, form);
                            if (!isCommand) { this.ErrorFocus(form, form.checkTab3Replace, form.tabPage3, form.dgvTab3Replace, form.dgvTab3Replace[form.dgvReplaceTextFrom.Index, i]); }

                            return false;
                        }
                    }
                    else
                    {
                        if (StringUtil.IsKara(col.From))
                        {
                            OutPutErrorMessage(name + ":置換文字列[FROM]が未入力です。", isCommand, form);
                            if (!isCommand) { this.ErrorFocus(form, form.checkTab3Replace, form.tabPage3, form.dgvTab3Replace, form.dgvTab3Replace[form.dgvReplaceTextFrom.Index, i]); }

                            return false;
                        }
                    }
                    i++;
                }
            }

            //固定文字列列追加
            if (OptionKotei)
            {
                name = form.checkTab3Kotei.Text;

                DataGridViewComboBoxCell c;
                // Fixed-string rows go through the same column-name check, with repeats allowed,
                // before each Kotei value is checked for emptiness.
                if (!CheckOutputColName(form.dgvTab3Kotei, form.dgvKoteiComboOutputColName.Index, false, form, isCommand, this.OptionKoteiColumns, name, out c))
                {
                    if (!isCommand)
                    {
                        ErrorFocus(form, form.checkTab3Kotei, form.tabPage3, form.dgvTab3Kotei, c);
                    }
                    return false;
                }

                i = 0;
                foreach (ListToolColumnKotei col in this.OptionKoteiColumns)
                {
                    if (StringUtil.IsKara(col.Kotei))
                    {
                        OutPutErrorMessage(name + ":固定文字列が未入力です。", isCommand, form);
                        if (!isCommand) { this.ErrorFocus(form, form.checkTab3Kotei, form.tabPage3, form.dgvTab3Kotei, form.dgvTab3Kotei[form.dgvKoteiText.Index, i]); }

                        return false;
                    }
                    i++;
                }
            }

            //企業表記統一
            exists = false;
            // The company and address unify options each need at least one column carrying the
            // matching designation flag from tab 2.
            if (OptionCompanyNameUnify)
            {
                name = form.checkTab3Company.Text;

                //条件出力列名にともなう存在チェック
                foreach (ListToolColumnInfo col in Columns)
                {
                    if (col.IsCompanyNameSitei) { exists = true; }
                }

                if (!exists)
                {
                    OutPutErrorMessage(name + ":企業表記統一がチェックされていますが、列情報に企業名列が指定されていません。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, form.checkTab3Company, form.tabPage3, null, null); }

                    return false;
                }
            }

            //住所表記統一
            exists = false;
            if (OptionAddressUnify)
            {
                name = form.checkTab3Address.Text;
                //条件出力列名にともなう存在チェック
                foreach (ListToolColumnInfo col in Columns)
                {
                    if (col.IsAddressSitei) { exists = true; }
                }

                if (!exists)
                {
                    OutPutErrorMessage(name + ":住所表記統一がチェックされていますが、列情報に住所列が指定されていません。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, form.checkTab3Address, form.tabPage3, null, null); }

                    return false;
                }
            }

            //重複削除
            if (this.OptionRemoveDupl)
            {
                name = form.checkTab3Dupl.Text;

                DataGridViewComboBoxCell c;
                // checkDupl is true for duplicate removal, count and sort, so a name listed twice
                // in any of these lists is rejected.
                if (!CheckOutputColName(form.dgvTab3Dupl, form.dgvDuplComboOutputColName.Index, true, form, isCommand, this.OptionRemoveDuplColumns, name, out c))
                {
                    if (!isCommand)
                    {
                        ErrorFocus(form, form.checkTab3Dupl, form.tabPage3, form.dgvTab3Dupl, c);
                    }
                    return false;
                }
            }

            //件数
            exists = false;
            if (this.OptionCount)
            {
                name = form.checkTab3Count.Text;

                DataGridViewComboBoxCell c;
                if (!CheckOutputColName(form.dgvTab3Count, form.dgvCountComboOutputColName.Index, true, form, isCommand, this.OptionCountColumns, name, out c))
                {
                    if (!isCommand)
                    {
                        ErrorFocus(form, form.checkTab3Count, form.tabPage3, form.dgvTab3Count, c);
                    }
                    return false;
                }

                //件数カラム数チェック
                if (OptionCountColumns.Count > AppConst.COUNT_COL_MAX)
                {
                    // The size limit is checked after name validation, so an invalid name is
                    // reported before an excess count.
                    OutPutErrorMessage(name + ":" + form.labelTab3Count.Text + "数は" + AppConst.COUNT_COL_MAX.ToString() + "以内です。", isCommand, form);
                    if (!isCommand) { ErrorFocus(form, form.dgvTab3Count, form.tabPage3, null, null); }

                    return false;
                }

                //件数表出力先
                string countFileTo = this.OptionCountToFile.FullName;

                //条件出力列名にともなう存在チェック
                foreach (ListToolColumnInfo col in Columns)
                {
                    // The count option also needs a tab 2 column with IsCount. This error focuses
                    // the tab 2 grid, since that is where it must be fixed.
                    if (col.IsCount) { exists = true; }
                }

                if (!exists)
                {
                    OutPutErrorMessage(name + ":「2.列情報の入力」の件数列が指定されていません。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, form.dgvTab2ColInfo, form.tabPage2, null, null); }

                    return false;
                }

                // The count table needs its own output path, and that path's directory must exist.
                // An empty path is reported separately from a missing directory.
                if (StringUtil.IsKara(countFileTo))
                {
                    OutPutErrorMessage(name + ":件数表の出力先が指定されていません。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, form.checkTab3Count, form.tabPage3, null, null); }

                    return false;
                }

                if (!StringUtil.IsKara(countFileTo) && !Directory.Exists(System.IO.Path.GetDirectoryName(countFileTo)))
                {
                    OutPutErrorMessage(name + ":" + form.labelTab3CountFileTo.Text + "ディレクトリが存在しません。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, form.checkTab3Count, form.tabPage3, null, null); }
                    return false;
                }
            }

            if (this.OptionFilter)
            {
                name = form.checkTab3Filter.Text;

                DataGridViewComboBoxCell c;
                // Filter rows may repeat a column (checkDupl false), unlike sort keys below.
                if (!CheckOutputColName(form.dgvTab3Filter, form.dgvFilterComboOutputColName.Index, false, form, isCommand, this.OptionFilterColumns, name, out c))
                {
                    if (!isCommand)
                    {
                        ErrorFocus(form, form.checkTab3Filter, form.tabPage3, form.dgvTab3Filter, c);
                    }
                    return false;
                }
            }

            if (this.OptionSort)
            {
                name = form.checkTab3Sort.Text;

                DataGridViewComboBoxCell c;
                if (!CheckOutputColName(form.dgvTab3Sort, form.dgvSortComboOutputColName.Index, true, form, isCommand, this.OptionSortColumns, name, out c))
                {
                    if (!isCommand)
                    {
                        ErrorFocus(form, form.checkTab3Sort, form.tabPage3, form.dgvTab3Sort, c);
                    }
                    return false;
                }
            }

            if (this.OptionCross)
            {
                name = form.checkTab3Cross.Text;

                // colList holds the non-empty, non-count output column names. Row, column and calc
                // are matched against its Values, so a count column cannot be used as a cross
                // axis.
                List<KeyValue> colList = this.GetDgvColInfoListKeyValue();

                //行
                if (StringUtil.IsKara(this.OptionCrossRow))
                {
                    OutPutErrorMessage(name + ":グループ化（行）が未入力です。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, form.checkTab3Cross, form.tabPage3, null, null); }

                    return false;
                }
                if (!this.CheckExistListValue(colList, this.OptionCrossRow))
                {
                    OutPutErrorMessage(name + ":グループ化（行）が不正です。\n(「" + form.tabPage2.Text + "」の出力列名に無い) ", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, form.checkTab3Cross, form.tabPage3, null, null); }

                    return false;
                }

                //列
                if (StringUtil.IsKara(this.OptionCrossColumn))
                {
                    OutPutErrorMessage(name + ":グループ化（列）が未入力です。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, form.checkTab3Cross, form.tabPage3, null, null); }

                    return false;
                }
                if (!this.CheckExistListValue(colList, this.OptionCrossColumn))
                {
                    OutPutErrorMessage(name + ":グループ化（列）が不正です。\n(「" + form.tabPage2.Text + "」の出力列名に無い) ", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, form.checkTab3Cross, form.tabPage3, null, null); }

                    return false;
                }

                //集計
                if (StringUtil.IsKara(this.OptionCrossCalc))
                {
                    OutPutErrorMessage(name + ":集計が未入力です。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, form.checkTab3Cross, form.tabPage3, null, null); }

                    return false;
                }
                // When OptionCrossCalcCount is true the calc name is not looked up, but it still
                // had to be non-empty above and must be distinct below.
                if (!this.OptionCrossCalcCount && !this.CheckExistListValue(colList, this.OptionCrossCalc))
                {
                    OutPutErrorMessage(name + ":集計が不正です。\n(「" + form.tabPage2.Text + "」の出力列名に無い) ", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, form.checkTab3Cross, form.tabPage3, null, null); }

                    return false;
                }

                // Putting the three names into a HashSet detects any repeat. Row A, column A and
                // calc B give a set of two, not three, so the check fails.
                if ((new HashSet<string>() { this.OptionCrossRow, this.OptionCrossColumn, this.OptionCrossCalc }).Count != 3)
                {
                    OutPutErrorMessage(name + ":行、列、集計の列指定に重複があります。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, form.checkTab3Cross, form.tabPage3, null, null); }

                    return false;
                }

                //クロス出力先
                string crossFileTo = this.OptionCrossToFile.FullName;
                // The cross table has its own output path, checked for emptiness and then for an
                // existing directory, like the count table.
                if (StringUtil.IsKara(crossFileTo))
                {
                    OutPutErrorMessage(name + ":出力先が未入力です。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, form.checkTab3Cross, form.tabPage3, null, null); }

                    return false;
                }

                if (!StringUtil.IsKara(crossFileTo) && !Directory.Exists(Path.GetDirectoryName(crossFileTo)))
                {
                    OutPutErrorMessage(name + ":" + form.labelTab3CrossFileTo.Text + "ディレクトリが存在しません。", isCommand, form);
                    if (!isCommand) { this.ErrorFocus(form, form.checkTab3Cross, form.tabPage3, null, null); }
                    return false;

                }
            }

            return true;


        }

        //------------------------------------------------------
        //リストツールの事前チェック　タブ４自治体限定オプション
        //------------------------------------------------------
        private bool CheckTab4(FormListTool form, bool isCommand, bool isAutoExec)
        {
            // Validates the IsHuji-only options. Its only check is the bulk column when OptionBulk
            // is on.
            string name = null;

            //出力列フリー項目 同名列削除
            if (this.OptionBulk)
            {
                name = form.checkTab4Bulk.Text;

                DataGridViewComboBoxCell c;
                // The list passed here is never empty, so an unset OptionBulkColumn fails as an
                // unselected column rather than as a missing list. It must also match a non-count
                // output column.
                if (!CheckOutputColName(form.dgvTab4Bulk, form.dgvBulkComboOutputColName.Index, true, form, isCommand, new List<string>(new string[] { OptionBulkColumn }), name, out c))
                {
                    if (!isCommand)
                    {
                        ErrorFocus(form, form.checkTab4Bulk, form.tabPage4, form.dgvTab4Bulk, c);
                    }
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Shared validator for option grids. For each entry of listSitei it takes the column name,
        /// either the string itself or OutColumnName of a ListToolColumnBase. It requires the name
        /// to be non-empty, unique when checkDupl is set, and present among
        /// GetDgvColInfoListKeyValue's values. On failure it reports a message and returns false,
        /// and in GUI mode errCell points at the failing row's combo cell for the caller to pass to
        /// ErrorFocus.
        /// </summary>
        private bool CheckOutputColName<T>(DataGridView dgvTarget, int outputColNameNo, bool checkDupl, FormListTool form, bool isCommand, List<T> listSitei, string preText, out DataGridViewComboBoxCell errCell)
        {
            bool exists = false;
            List<KeyValue> existsColumns = this.GetDgvColInfoListKeyValue();
            HashSet<string> hash = new HashSet<string>();
            T targetOutputCol;
            string targetOutputColName = null;
            errCell = null;

            // An empty list fails before any row is visited, so errCell stays null and the
            // caller's ErrorFocus only changes the tab and the checkbox focus.
            if (listSitei.Count == 0)
            {
                //リストが0の場合は指定なし
                OutPutErrorMessage(preText + ":列名が指定されていません。", isCommand, form);
                return false;
            }

            for (int i = 0; i < listSitei.Count; i++)
            {
                targetOutputCol = listSitei[i];

                if (targetOutputCol is string)
                {
                    targetOutputColName = (targetOutputCol as string);
                }
                else if (targetOutputCol is ListToolColumnBase)
                {
                    targetOutputColName = (targetOutputCol as ListToolColumnBase).OutColumnName;
                }

                // errCell is set before the checks so it names the current row whichever check
                // then fails. Row i of dgvTarget must hold list entry i, and that cell must be a
                // DataGridViewComboBoxCell or the cast throws. In command mode no grid is touched
                // and errCell stays null.
                if (!isCommand) { errCell = (DataGridViewComboBoxCell)dgvTarget[outputColNameNo, i]; }

                //列名未入力
                if (StringUtil.IsKara(targetOutputColName))
                {
                    OutPutErrorMessage(preText + ":出力列が未選択です。\r\n出力列を選択してください。", isCommand, form);
                    return false;
                }

                //同じ列番チェック
                if (checkDupl)
                {
                    if (hash.Contains(targetOutputColName))
                    {
                        OutPutErrorMessage(preText + ":同じ列名が複数回指定されています。", isCommand, form);
                        return false;
                    }
                }

                //条件出力列名にともなう存在チェック
                exists = false;
                // Existence is an exact string match against the output names, which exclude blank
                // names and count columns.
                for (int j = 0; j < existsColumns.Count; j++)
                {
                    if (targetOutputColName == existsColumns[j].Value)
                    {
                        exists = true;
                        break;
                    }
                }

                if (!exists)
                {
                    OutPutErrorMessage(preText + ":列名が不正です。\n(「" + form.tabPage2.Text + "」の出力列名に無い) ", isCommand, form);
                    return false;
                }

                // A name enters hash only after it passes every check, so the repeat test compares
                // each entry with earlier valid entries.
                hash.Add(targetOutputColName);
            }
            return true;
        }

        /// <summary>
        /// Linear search for val among the Values of list; the Keys are ignored. Returns false for
        /// an empty list.
        /// </summary>
        private bool CheckExistListValue(List<KeyValue> list, string val)
        {
            foreach (KeyValue kv in list)
            {
                if (kv.Value == val)
                {
                    return true;
                }
            }

            return false;
        }

        private List<KeyValue> GetDgvColInfoListKeyValue()
        {
            // Lists the output column names that options may refer to. Blank names and IsCount
            // columns are skipped, and Keys are a running index over the kept entries only. For
            // example, columns A, a blank one, a count column C and B give (0, A) and (1, B).
            List<KeyValue> retKV = new List<KeyValue>();

            int i;
            int count = 0;
            ListToolColumnInfo col;
            string colName = null;
            for (i = 0; i < Columns.Count; i++)
            {
                col = Columns[i];
                colName = StringUtil.KaraTo(col.OutColumnName, "");
                if (!StringUtil.IsKara(colName) && !col.IsCount)
                {
                    retKV.Add(new KeyValue(count.ToString(), colName));
                    count++;
                }
            }

            return retKV;
        }

        private void OutPutErrorMessage(string msg, bool isCommand, FormListTool form)
        {
            // Command mode writes the message to the console; otherwise it shows an alert owned by
            // form, with the form's title. Moving focus is left to the caller, which skips it in
            // command mode.
            if (isCommand)
            {
                Console.WriteLine(msg);
            }
            else
            {
                MessageUtil.Alert(form, msg, form.Text);
            }
        }

        private void ErrorFocus(FormListTool form, System.Windows.Forms.Control currentControl, TabPage currentPage, System.Windows.Forms.DataGridView currentGrid, System.Windows.Forms.DataGridViewCell currentCell)
        {
            // Selects the tab first so that the control and cell are on the visible page, then
            // focuses currentControl, then sets the grid's current cell. Each step is skipped when
            // its argument is null, and the cell is set only when both grid and cell are given.
            if (currentPage != null)
            {
                form.tabMain.SelectedTab = currentPage;
            }
            if (currentControl != null)
            {
                currentControl.Focus();
            }

            if (currentGrid != null && currentCell != null)
            {
                currentGrid.CurrentCell = currentCell;
            }
        }
    }
}
