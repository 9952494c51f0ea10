/*
 * Tests the two-file matching tool on its SQLite engine, the saving and loading of matching and
 * list condition files, and the list tool's JET engine with many options at once. The matching
 * tests write in1.csv and in2.csv into the per-test folder from TestBase. The Match helper then
 * builds a condition in code, runs the engine and returns out.csv with line ends turned into \n.
 * The JET test instead writes a .listt file with the TestBase XML helpers and passes ListToolJET
 * to Run.
 */
using System.IO;
using Xunit;

namespace Renraro.ListTool.Tests
{
    /// <summary>マッチングツール（SQLite）とリストツールのJETエンジン</summary>
    public class MatchingJetTests : TestBase
    {
        /// <summary>
        /// Traced on the shared inputs: Match keeps codes 2 and 3 with both files' columns. Sa
        /// keeps only code 1, with in1's columns. Wa keeps all four codes and leaves a field empty
        /// where the other file has no row.
        /// </summary>
        [Theory]
        [InlineData(MatchingType.Match, "コード,名前,金額\n2,乙,200\n3,丙,300\n")]
        [InlineData(MatchingType.Sa, "コード,名前\n1,甲\n")]
        [InlineData(MatchingType.Wa, "コード,名前,金額\n1,甲,\n2,乙,200\n3,丙,300\n4,,400\n")]
        public void Matching_by_type(MatchingType type, string expected)
        {
            Write("in1.csv", "\nコード,名前\n1,甲\n2,乙\n3,丙\n");   //先頭の空行の次がタイトル行
            // in2.csv has no leading blank line, so the two inputs exercise different header
            // positions.
            Write("in2.csv", "コード,金額\n2,200\n3,300\n4,400\n");
            Assert.Equal(expected, Match(type, "コード"));
        }

        /// <summary>
        /// Joined together, the keys of the first rows would both read "あいう", so a row for them in
        /// the output would mean the key values were concatenated; only the fully equal second row
        /// may match.
        /// </summary>
        [Fact]
        public void Matching_on_two_keys_does_not_join_their_values()
        {
            Write("in1.csv", "姓,名\nあ,いう\n佐藤,一郎\n");
            Write("in2.csv", "姓,名,金額\nあい,う,100\n佐藤,一郎,200\n");
            Assert.Equal("姓,名,金額\n佐藤,一郎,200\n", Match(MatchingType.Match, "姓", "名"));
        }

        /// <summary>
        /// Both files are keyed on the same column names, and the licence is a default LicenceInfo.
        /// </summary>
        private string Match(MatchingType type, params string[] keys)
        {
            MatchingToolCondition cond = new MatchingToolCondition
            {
                Type = type,
                FromFile1 = AppCommon.GetListoolFile(P("in1.csv"), "UTF-8", "CSV", true),
                FromFile2 = AppCommon.GetListoolFile(P("in2.csv"), "UTF-8", "CSV", true),
                ToFile = AppCommon.GetListoolFile(P("out.csv"), "UTF-8", "CSV"),
            };
            cond.Keys1.AddRange(keys);
            cond.Keys2.AddRange(keys);
            new MatchingToolSQLite().Execute(cond, new LicenceInfo());
            return Read("out.csv");
        }

        /// <summary>
        /// Checks that a condition holding only an output file can be saved and read back, and that
        /// a failed load returns false with a message telling a missing file apart from a missing
        /// folder.
        /// </summary>
        [Fact]
        public void Saved_matching_condition_has_a_declaration_and_missing_condition_files_fail_to_load()
        {
            MatchingToolCondition cond = new MatchingToolCondition { ToFile = AppCommon.GetListoolFile(P("out.csv"), "UTF-8", "CSV") };
            cond.SaveCondition(P("m.listm"));
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", File.ReadAllText(P("m.listm")));
            Assert.True(new MatchingToolCondition().LoadCondition(P("m.listm")));

            // The same instance that saved is reused here; each failed load sets ErrorMessage
            // again.
            Assert.False(cond.LoadCondition(P("nai.listm")));
            Assert.Equal("指定されたファイルが存在しません。", cond.ErrorMessage);
            Assert.False(cond.LoadCondition(P("nai/m.listm")));
            Assert.Equal("指定されたパスが存在しません。", cond.ErrorMessage);
            ListToolCondition listCond = new ListToolCondition();
            Assert.False(listCond.LoadCondition(P("nai.listt"), new LicenceInfo()));
            Assert.Equal("指定されたファイルが存在しません。", listCond.ErrorMessage);
        }

        [Fact]
        public void Jet_engine_filter_dupl_sort_count_cross_replace_and_pre()
        {
            // Trace: the filter drops the 製造 row. Dropping duplicates on 会社名 removes the second
            // (株)甲 row. Sort type 1 orders 売上 as 200, 150, 100. Replace turns (株) into 株式会社, and
            // remove_space turns "a b" into "ab". 件数 is the row count of each 業種: 小売 2 and 卸売 1.
            Write("in.csv", "\n会社名,業種,担当,売上,メモ\n(株)甲,卸売,佐藤,100,a b\n(株)乙,小売,鈴木,200,c d\n(株)甲,卸売,佐藤,100,a b\n丙商店,小売,佐藤,150,e f\n除外社,製造,鈴木,999,x\n");
            string cond = Cond(Col("会社名", "会社名") + Col("業種", "業種") + Col("担当", "担当") + Col("売上", "売上") + Col("メモ", "メモ") + Col("件数", null, "is_count"),
                T("option_filter", 1) + T("option_filter_columns", T("column", T("out_column_name", "業種"), T("filter", "製造"), T("type", 1))) +
                T("option_remove_dupl", 1) + T("option_remove_dupl_columns", T("column", "会社名")) +
                T("option_sort", 1) + T("option_sort_columns", T("column", T("out_column_name", "売上"), T("type", 1))) +
                T("option_count", 1) + T("option_count_columns", T("column", "業種")) + T("option_count_to_file", P("count.csv")) +
                T("option_cross", 1) + T("option_cross_row", "業種") + T("option_cross_column", "担当") + T("option_cross_calc", "売上") + T("option_cross_to_file", P("cross.csv")) +
                T("option_replace", 1) + T("option_replace_columns", T("column", T("out_column_name", "会社名"), T("from", "(株)"), T("to", "株式会社"))) +
                T("option_pre", 1) + T("option_pre_columns", T("column", T("out_column_name", "メモ"), T("remove_space", 1))) +
                T("option_db_engine", 1));
            // The engine is passed in, so this runs on JET rather than Run's default SQLite.
            Run(cond, null, new ListToolJET());
            Assert.Equal("会社名,業種,担当,売上,メモ,件数\n株式会社乙,小売,鈴木,200,cd,2\n丙商店,小売,佐藤,150,ef,2\n株式会社甲,卸売,佐藤,100,ab,1\n", Read("out.csv"));
            Assert.Equal("業種,件数\n卸売,1\n小売,2\n", Read("count.csv"));
            // The cross table sums 売上 per 業種 and 担当, writes 0 for empty cells and adds a total row
            // and a total column; for example, 小売 is 150 + 200 = 350.
            Assert.Equal("業種/担当,佐藤,鈴木,合計\n卸売,100,0,100\n小売,150,200,350\n合計,250,200,450\n", Read("cross.csv"));
        }
    }
}
