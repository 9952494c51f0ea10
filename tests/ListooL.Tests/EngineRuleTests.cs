/*
 * Checks single ListToolSQLite option rules. Each test runs a small CSV with column and option
 * settings through TestBase helpers and compares the written output. The rules covered are
 * filters, duplicate removal, sorting, replace and fixed text, company-name and address
 * unification, pre-processing, blank rows, joined and derived input columns, encodings, and the
 * trial row limit.
 */
using System.Linq;
using System.Text;
using Xunit;

namespace Renraro.ListTool.Tests
{
    /// <summary>ListToolSQLite の各オプションの規則（条件はXMLから LoadCondition で読む）</summary>
    public class EngineRuleTests : TestBase
    {
        /// <summary>
        /// Type 0 means A contains x and type 1 means B does not contain y. Row 1 meets both. Row 2
        /// meets only A, row 3 only B, and row 4 neither. So AND keeps 1, and OR keeps 1, 2 and 3.
        /// </summary>
        [Theory]
        [InlineData(0, "1")]       // AND：A に x を含み、かつ B に y を含まない行
        [InlineData(1, "1,2,3")]   // OR ：どちらかを満たす行
        public void Filter_and_keeps_rows_meeting_all_or_keeps_rows_meeting_one(int conbine, string keys)
        {
            string output = RunCsv("キー,A,B\n1,x1,n\n2,x2,y\n3,n,n\n4,n,y\n",
                Col("キー", "キー") + Col("A", "A") + Col("B", "B"),
                T("option_filter", 1) + T("option_filter_conbine", conbine) + T("option_filter_columns",
                    T("column", T("out_column_name", "A"), T("filter", "x"), T("type", 0)),
                    T("column", T("out_column_name", "B"), T("filter", "y"), T("type", 1))));
            // Drops the header and the trailing newline, then takes the key field of each
            // remaining row.
            Assert.Equal(keys, string.Join(",", output.TrimEnd('\n').Split('\n').Skip(1).Select(l => l.Split(',')[0])));
        }

        [Fact]
        public void Duplicate_removal_keeps_one_row_per_key()
        {
            string output = RunCsv("会社,電話,メモ\nA,1,最初\nB,2,x\nA,1,後\nA,2,y\n",
                Col("会社", "会社") + Col("電話", "電話") + Col("メモ", "メモ"),
                T("option_remove_dupl", 1) + T("option_remove_dupl_columns", T("column", "会社"), T("column", "電話")));
            // The key is 会社 plus 電話. A,1 appears twice, and the later row (後) is kept at its own
            // position after B. A,2 differs in 電話, so it stays.
            Assert.Equal("会社,電話,メモ\nB,2,x\nA,1,後\nA,2,y\n", output);
        }

        [Fact]
        public void Sort_descending_and_by_date()
        {
            //日付は文字列順なら 2023/12/1 < 2023/2/10 だが、日付順では逆
            string output = RunCsv("区分,日付\nA,2023/2/10\nB,2023/12/1\nA,2023/1/5\nB,2023/2/10\n",
                Col("区分", "区分") + Col("日付", "日付"),
                T("option_sort", 1) + T("option_sort_columns",
                    T("column", T("out_column_name", "区分"), T("type", 1)),
                    T("column", T("out_column_name", "日付"), T("type", 0), T("is_date", 1))));
            // 区分 descending puts B before A. Within each group the dates go in date order, so B's
            // 2/10 comes before 12/1 and A's 1/5 before 2/10.
            Assert.Equal("区分,日付\nB,2023/2/10\nB,2023/12/1\nA,2023/1/5\nA,2023/2/10\n", output);
        }

        [Fact]
        public void Replace_plain_regex_extract_and_fixed_text()
        {
            string output = RunCsv("名前,コード,番号,会社,支店\n山田様,ABC-123-XYZ,TEL:03-1234,リスト,東京\n",
                Col("名前", "名前") + Col("コード", "コード") + Col("番号", "番号") + Col("会社", "会社") + Col("支店", "支店"),
                T("option_replace", 1) + T("option_replace_columns",
                    T("column", T("out_column_name", "名前"), T("from", "様"), T("to", "さん"), T("reg", 0)),
                    T("column", T("out_column_name", "コード"), T("from", "[A-Z]+"), T("to", "#"), T("reg", 1)),
                    T("column", T("out_column_name", "番号"), T("to", @"\d+-\d+"), T("reg", 1))) +
                T("option_kotei", 1) + T("option_kotei_columns",
                    T("column", T("out_column_name", "会社"), T("kotei", "株式会社"), T("basyo", 0)),
                    T("column", T("out_column_name", "支店"), T("kotei", "支店"), T("basyo", 1))));
            // The 番号 entry has no from and a regex to, so only the match is kept: TEL:03-1234
            // becomes 03-1234. basyo 0 puts the fixed text before the value and basyo 1 after it.
            Assert.Equal("名前,コード,番号,会社,支店\n山田さん,#-123-#,03-1234,株式会社リスト,東京支店\n", output);
        }

        /// <summary>
        /// Type 0 writes the full form, 1 the bracketed short form, and 2 the single-character ㈱
        /// and ㈲. Under type 2, (一社) and (地独) stay bracketed and the written-out 地方独立行政法人 name is
        /// left as it is. The full-width （有） is read the same as (有).
        /// </summary>
        [Theory]
        [InlineData(0, "株式会社甲,株式会社乙,株式会社丙,有限会社丁,一般社団法人戊,地方独立行政法人市立病院,地方独立行政法人病院機構")]
        [InlineData(1, "(株)甲,(株)乙,(株)丙,(有)丁,(一社)戊,(地独)市立病院,(地独)病院機構")]
        [InlineData(2, "㈱甲,㈱乙,㈱丙,㈲丁,(一社)戊,(地独)市立病院,地方独立行政法人病院機構")]
        public void Company_name_unify(int type, string expected)
        {
            string output = RunCsv("会社名\n(株)甲\n株式会社乙\n㈱丙\n（有）丁\n(一社)戊\n(地独)市立病院\n地方独立行政法人病院機構\n",
                Col("会社名", "会社名", "is_company_name"),
                T("option_company_name_unify", 1) + T("option_company_name_unify_type", type));
            Assert.Equal("会社名\n" + expected.Replace(',', '\n') + "\n", output);
        }

        [Fact]
        public void Address_unify_to_hyphens()
        {
            string output = RunCsv("住所\n東京都千代田区千代田１丁目２番３号\n大阪府大阪市北区梅田三丁目4番地 梅田ビル5階\n神奈川県横浜市中区山下町２－３\n",
                Col("住所", "住所", "is_address"),
                T("option_address_unify", 1) + T("option_address_unify_type", 1));
            // Full-width digits and kanji numerals become half-width digits. 丁目, 番 and 番地 become
            // hyphens and a trailing 号 is dropped. Text after a space, such as 梅田ビル5階, is left
            // unchanged.
            Assert.Equal("住所\n東京都千代田区千代田1-2-3\n大阪府大阪市北区梅田3-4 梅田ビル5階\n神奈川県横浜市中区山下町2-3\n", output);
        }

        [Fact]
        public void Pre_processing_spaces_tabs_width_and_url_encode()
        {
            string output = RunCsv("A,B,C,D,E\n山田　太郎 様\t,ＡＢＣ１２３カナ,abc123ｶﾞ,http://example.com/p/日本 語,a b&c\n",
                Col("A", "A") + Col("B", "B") + Col("C", "C") + Col("D", "D") + Col("E", "E"),
                T("option_pre", 1) + T("option_pre_columns",
                    T("column", T("out_column_name", "A"), T("remove_space", 1), T("remove_tab", 1)),
                    T("column", T("out_column_name", "B"), T("is_zenkaku", 2)),
                    T("column", T("out_column_name", "C"), T("is_zenkaku", 1)),
                    T("column", T("out_column_name", "D"), T("url_encode", 1)),
                    T("column", T("out_column_name", "E"), T("url_encode", 1))));
            // Column A loses full-width spaces, half-width spaces and the tab. is_zenkaku 2 gives
            // half-width, カナ to ｶﾅ, and 1 gives full-width, with ｶﾞ merged into ガ. URL encoding
            // uses UTF-8 with lowercase hex, turns a space into + and & into %26, and leaves : and
            // / alone.
            Assert.Equal("A,B,C,D,E\n山田太郎様,ABC123ｶﾅ,ａｂｃ１２３ガ,http://example.com/p/%e6%97%a5%e6%9c%ac+%e8%aa%9e,a+b%26c\n", output);
        }

        [Theory]
        [InlineData(1, "A,B\n1,2\n3,4\n")]
        [InlineData(0, "A,B\n1,2\n,\n3,4\n")]
        public void Blank_rows_are_removed_only_when_asked(int remove, string expected)
        {
            //先頭の空行の次がタイトル行
            Assert.Equal(expected, RunCsv("\nA,B\n1,2\n,\n3,4\n", Col("A", "A") + Col("B", "B"), T("option_del_kuhaku_gyo", remove)));
        }

        [Fact]
        public void Input_columns_joined_file_name_and_gaiji_only()
        {
            Write("in.csv", "姓,名,市,町,外字名\n山田,太郎,横浜市,中区,\uE000田\uE001\n");
            Write("in2.csv", "姓,名,市,町,外字名\n鈴木,花子,川崎市,幸区,鈴木\n");
            Run(Cond(Col("氏名", "姓+名") + Col("住所", "市,町") + Col("ファイル", null, "is_file_name") + Col("外字", "外字名", "is_gaiji"),
                from: From("in.csv") + From("in2.csv")));
            Assert.Equal("氏名,住所,ファイル,外字\n山田太郎,横浜市中区,in.csv,\uE000\uE001\n鈴木花子,川崎市幸区,in2.csv,\n", Read("out.csv"));
        }

        [Fact]
        public void Tsv_and_shift_jis_input_and_output()
        {
            Write("in.tsv", "名前\t住所\n山田\t東京都,千代田区\n", "Shift_JIS");
            Run(Cond(Col("名前", "名前") + Col("住所", "住所"), from: From("in.tsv", "Shift_JIS", "TSV"), toEnc: "Shift_JIS"));
            // The comma inside a TSV field needs quoting once the output is CSV, and the output is
            // read back as Shift_JIS.
            Assert.Equal("名前,住所\n山田,\"東京都,千代田区\"\n", Read("out.csv", "Shift_JIS"));
        }

        [Theory]
        [InlineData(false, 1000)]
        [InlineData(true, 1005)]
        public void Trial_edition_stops_after_1000_rows(bool product, int rows)
        {
            StringBuilder csv = new StringBuilder("番号\n");
            for (int i = 1; i <= 1005; i++) { csv.Append(i).Append('\n'); }
            Write("in.csv", csv.ToString());
            // An empty LicenceInfo stops after 1000 of the 1005 rows and sets TrialEnd. Product()
            // writes all 1005 rows. lines[rows] is the last data row because lines[0] is the
            // header.
            ListToolBase tool = Run(Cond(Col("番号", "番号")), product ? Product() : new LicenceInfo());
            string[] lines = Read("out.csv").TrimEnd('\n').Split('\n');
            Assert.Equal(rows + 1, lines.Length);
            Assert.Equal(rows.ToString(), lines[rows]);
            Assert.Equal(!product, tool.TrialEnd);
        }
    }
}
