/*
 * Drives the desktop form FormListTool in process. It covers running a condition file through Init
 * and Exec, running twice on one form, and saving a condition through the private SaveCondition by
 * reflection and then running the saved copy. It also checks that the per-row encoding combo in
 * the input-file grid starts from each row's own value. The last test checks
 * LicenceUtil.CertifyLicence offline and with an empty serial, and restores the config file's
 * earlier bytes in finally.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Renraro.ListTool.Tests
{
    /// <summary>デスクトップ版の画面（FormListTool）の実行・保存と、シリアル番号の認証</summary>
    public class DesktopLicenceTests : TestBase
    {
        /// <summary>/AUTO と同じく Init(ファイル, true) → Exec（メッセージを出さない経路）</summary>
        private static void Exec(string cond)
        {
            using (FormListTool form = new FormListTool())
            {
                // The true argument selects the run path. Tests that only open the form for
                // editing pass false.
                form.Init(cond, true);
                Assert.True(form.Exec());
            }
        }

        private string SimpleCond()
        {
            // Name unify type 1 and tel split turn 株式会社甲 and 0312345678 into (株)甲 and
            // 03-1234-5678, the row both desktop-run tests expect.
            Write("in.csv", "会社名,電話\n株式会社甲,0312345678\n");
            return Cond(Col("会社名", "会社名", "is_company_name") + Col("電話", "電話", "is_tel_no"),
                T("option_company_name_unify", 1) + T("option_company_name_unify_type", 1) + T("option_tel_no_split", 1));
        }

        [Fact]
        public void Desktop_program_runs_a_saved_condition()
        {
            Exec(SimpleCond());
            Assert.Equal("会社名,電話\n(株)甲,03-1234-5678\n", Read("out.csv"));
        }

        [Fact]
        public void Desktop_program_runs_twice_in_one_session()
        {
            using (FormListTool form = new FormListTool())
            {
                form.Init(SimpleCond(), true);
                Assert.True(form.Exec());
                Assert.True(form.Exec());   //実行ボタンをもう一度
            }
            // After the second run out.csv still holds exactly one data row.
            Assert.Equal("会社名,電話\n(株)甲,03-1234-5678\n", Read("out.csv"));
        }

        [Fact]
        public void Save_and_open_round_trip_keeps_the_output()
        {
            Write("in.csv", "会社名,電話,区分,日付,メモ\n(株)甲,0312345678,A,2023/2/10,x1\n,,,,\n株式会社乙,0451234567,B,2023/12/1,ｶﾅ\n除外,0900000000,C,2023/1/1,z\n");
            // The second input is a Shift_JIS TSV. Its (株)甲 row matches the first file's (株)甲 row
            // on 会社名 and 電話 once the phone numbers are split the same way.
            Write("in2.tsv", "会社名\t電話\t区分\t日付\tメモ\n丙社\t0422123456\tB\t2023/2/10\tｱｲ\n(株)甲\t03-1234-5678\tA\t2023/3/1\tx2\n", "Shift_JIS");
            string cond = Cond(Col("会社名", "会社名", "is_company_name") + Col("電話", "電話", "is_tel_no") + Col("区分", "区分") + Col("日付", "日付") +
                Col("メモ", "メモ") + Col("件数", null, "is_count"),
                T("option_del_kuhaku_gyo", 1) + T("option_company_name_unify", 1) + T("option_company_name_unify_type", 1) +
                T("option_tel_no_split", 1) + T("option_tel_no_split_type", 1) +
                T("option_filter", 1) + T("option_filter_columns", T("column", T("out_column_name", "区分"), T("filter", "C"), T("type", 1))) +
                T("option_remove_dupl", 1) + T("option_remove_dupl_columns", T("column", "会社名"), T("column", "電話")) +
                T("option_replace", 1) + T("option_replace_columns", T("column", T("out_column_name", "メモ"), T("from", @"\d"), T("to", "#"), T("reg", 1))) +
                T("option_kotei", 1) + T("option_kotei_columns", T("column", T("out_column_name", "区分"), T("kotei", "組"), T("basyo", 1))) +
                T("option_pre", 1) + T("option_pre_columns", T("column", T("out_column_name", "メモ"), T("is_zenkaku", 1))) +
                T("option_sort", 1) + T("option_sort_columns", T("column", T("out_column_name", "区分"), T("type", 1)),
                    T("column", T("out_column_name", "日付"), T("is_date", 1))) +
                T("option_count", 1) + T("option_count_columns", T("column", "区分")) + T("option_count_to_file", P("count.csv")) +
                T("option_cross", 1) + T("option_cross_row", "区分") + T("option_cross_column", "会社名") + T("option_cross_calc", "件数") +
                T("option_cross_calc_count", 1) + T("option_cross_to_file", P("cross.csv")),
                From("in.csv") + From("in2.tsv", "Shift_JIS", "TSV"));

            Exec(cond);
            string[] first = { Read("out.csv"), Read("count.csv"), Read("cross.csv") };
            // Trace: the blank row is dropped and 除外 is filtered out by 区分 C. The two (株)甲 rows
            // collapse to the later one, so its memo is x2, which becomes x# and then ｘ＃. 組 is
            // appended to 区分. Rows are sorted by 区分 descending, then by date, which puts B's
            // 2023/2/10 before 2023/12/1. 件数 is 2 for B and 1 for A, and ｶﾅ becomes カナ.
            Assert.Equal("会社名,電話,区分,日付,メモ,件数\n丙社,0422(12)3456,B組,2023/2/10,アイ,2\n(株)乙,045(123)4567,B組,2023/12/1,カナ,2\n(株)甲,03(1234)5678,A組,2023/3/1,ｘ＃,1\n", first[0]);

            //写しを画面で開いて上書き保存（SaveCondition は private）
            string copy = P("copy.listt");
            File.Copy(cond, copy);
            using (FormListTool form = new FormListTool())
            {
                form.Init(copy, false);
                // The private method is invoked on the opened copy with its argument false, as it
                // stands.
                typeof(FormListTool).GetMethod("SaveCondition", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { false });
            }
            // The saved text must differ from the written condition and start with an XML
            // declaration, which shows the copy was rewritten by the form.
            Assert.NotEqual(File.ReadAllText(cond), File.ReadAllText(copy));
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", File.ReadAllText(copy));

            NewProcess();   //同じ画面での2回目の実行の作業DBロックは Desktop_program_runs_twice_in_one_session で見る
            Exec(copy);
            // The saved copy must produce the same three output texts as the original condition.
            Assert.Equal(first, new[] { Read("out.csv"), Read("count.csv"), Read("cross.csv") });
        }

        [Fact]
        public void Combo_cell_editor_starts_from_its_own_cell_value()
        {
            //編集用コンボは行をまたいで使い回される：1行目で選んだ UTF-8 ではなく、2行目の Shift_JIS から始まり、選ばずに抜けても変わらない
            Write("in.csv", "会社名\n甲\n");
            Write("in2.tsv", "会社名\n乙\n", "Shift_JIS");
            using (FormListTool form = new FormListTool())
            {
                form.Init(Cond(Col("会社名", "会社名"), "", From("in.csv", "") + From("in2.tsv", "Shift_JIS", "TSV")), false);
                form.Show();
                DataGridView dgv = (DataGridView)form.Controls.Find("dgvTab1FileFrom", true)[0];
                int col = dgv.Columns["dgvFileFromCmbMojiCode"].Index;
                dgv.CurrentCell = dgv[col, 0];
                dgv.BeginEdit(false);
                ((ComboBox)dgv.EditingControl).Text = "UTF-8";
                // Moving to row 1 reuses the same editing combo, which must now show row 1's
                // Shift_JIS rather than the UTF-8 typed for row 0.
                dgv.CurrentCell = dgv[col, 1];
                dgv.BeginEdit(false);
                Assert.Equal("Shift_JIS", dgv.EditingControl.Text);
                // Leaving the column ends editing, so both cell values are final before they are
                // compared.
                dgv.CurrentCell = dgv[0, 0];
                Assert.Equal(new object[] { "UTF-8", "Shift_JIS" }, new[] { dgv[col, 0].Value, dgv[col, 1].Value });
            }
        }

        [Fact]
        public void Certify_licence_fails_offline_and_empty_serial_deletes_the_saved_licence()
        {
            // Without a reachable licence server, a well-formed serial gives LicenceError.Netwark.
            Assert.Equal(LicenceError.Netwark, LicenceUtil.CertifyLicence("ABCDE-FGHIJ-KLMNO-PQRST-UVWXY"));

            string path = AppConst.FILE_PATH_CONFIG;
            // The config file's bytes, or null if there is none, are kept so that finally can put
            // things back as they were.
            byte[] saved = File.Exists(path) ? File.ReadAllBytes(path) : null;
            try
            {
                File.WriteAllBytes(path, new byte[8]);
                // An empty serial returns Complete and deletes the config file, whatever it
                // contained.
                Assert.Equal(LicenceError.Complete, LicenceUtil.CertifyLicence(""));
                Assert.False(File.Exists(path));
            }
            finally
            {
                if (saved != null) { File.WriteAllBytes(path, saved); } else { File.Delete(path); }
            }
        }
    }
}
