/*
 * Runs the command-line ListToolCommand.exe under mono as a child process, then checks its output
 * files, standard output and exit code. Exec finds the repository root by walking up to
 * ListooL.slnx and takes the exe built in the same configuration folder as the tests. The first
 * test checks a successful run that also writes count and cross-tab files. The second runs seven
 * bad invocations, each expected to print its message and exit with 255, and then checks that an
 * existing out.csv is left untouched.
 */
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

namespace Renraro.ListTool.Tests
{
    /// <summary>コマンドライン版 ListToolCommand.exe を子プロセス（mono）で実行する</summary>
    public class CommandTests : TestBase
    {
        private int Exec(out string stdout, params string[] args)
        {
            //テストアセンブリの場所（tests/ListooL.Tests/bin/<構成>/net48、シャドウコピー前）から構成名とリポジトリのルートを得る
            DirectoryInfo bin = new FileInfo(new System.Uri(typeof(CommandTests).Assembly.CodeBase).LocalPath).Directory;
            DirectoryInfo root = bin;
            // The loop has no stop at the drive root, so ListooL.slnx must exist in some folder
            // above bin.
            while (!File.Exists(Path.Combine(root.FullName, "ListooL.slnx"))) { root = root.Parent; }
            // bin.Parent.Name is the configuration folder above net48, so the exe comes from the
            // same configuration as the test build.
            string exe = Path.Combine(root.FullName, "ListToolCommand", "bin", bin.Parent.Name, "net48", "ListToolCommand.exe");

            // Arguments are joined with spaces and no quoting, so callers must quote paths
            // themselves, as the tests do with the condition path.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = new UTF8Encoding(false),
                WorkingDirectory = Dir,
            };
            // LANG=C.UTF-8 makes the child's console output UTF-8, matching
            // StandardOutputEncoding, so the Japanese messages compare correctly.
            psi.EnvironmentVariables["LANG"] = "C.UTF-8";
            using (Process p = Process.Start(psi))
            {
                // Standard output is read to the end before waiting, so a full pipe cannot block
                // the child. The wait itself is capped at 60 seconds.
                stdout = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(60000));
                return p.ExitCode;
            }
        }

        private string Cols()
        {
            return Col("会社名", "会社名") + Col("業種", "業種") + Col("担当", "担当") + Col("売上", "売上") + Col("件数", null, "is_count");
        }

        [Fact]
        public void Command_writes_output_count_and_cross_files()
        {
            Write("in.csv", "会社名,業種,担当,売上\n\"株式会社A,本店\",卸売,佐藤,100\n\"B\"\"商会\"\"\",小売,鈴木,200\nC工業,小売,佐藤,50\n");
            string cond = Cond(Cols(),
                T("option_count", 1) + T("option_count_columns", T("column", "業種")) + T("option_count_to_file", P("count.csv")) +
                T("option_cross", 1) + T("option_cross_row", "業種") + T("option_cross_column", "担当") + T("option_cross_calc", "売上") +
                T("option_cross_to_file", P("cross.csv")));

            string stdout;
            Assert.Equal(0, Exec(out stdout, "/Y", "\"" + cond + "\""));

            // Fields with embedded commas or doubled quotes are written back in the same quoted
            // form. 件数 is the number of rows sharing that row's 業種: 1 for 卸売, and 2 for both 小売
            // rows.
            Assert.Equal("会社名,業種,担当,売上,件数\n\"株式会社A,本店\",卸売,佐藤,100,1\n\"B\"\"商会\"\"\",小売,鈴木,200,2\nC工業,小売,佐藤,50,2\n", Read("out.csv"));
            Assert.Equal("業種,件数\n卸売,1\n小売,2\n", Read("count.csv"));
            // 売上 is summed with 業種 as rows and 担当 as columns, with 0 for empty cells. For example,
            // 小売 is 50 + 200 = 250 and the grand total is 100 + 250 = 350.
            Assert.Equal("業種/担当,佐藤,鈴木,合計\n卸売,100,0,100\n小売,50,200,250\n合計,150,200,350\n", Read("cross.csv"));
            Assert.Contains(" : " + P("out.csv") + "\n" + P("count.csv") + "\n" + P("cross.csv") + "\nを作成しました。\n", stdout);
        }

        [Fact]
        public void Command_errors_print_message_and_exit_minus_one()
        {
            Write("in.csv", "会社名,業種,担当,売上\nA,卸売,佐藤,1\n");
            string cond = Cond(Cols(), T("option_count", 1) + T("option_count_columns", T("column", "業種")) + T("option_count_to_file", P("count.csv")));
            string badCol = Cond(Col("会社名", "会社名"),
                T("option_filter", 1) + T("option_filter_columns", T("column", T("out_column_name", "無い列"), T("filter", "A"))), name: "filter.listt");
            string emptyCol = Cond(Col("会社名", "会社名"), T("option_remove_dupl", 1) + T("option_remove_dupl_columns", T("column")), name: "dupl.listt");
            Write("bad.listt", "<condition><from_files>");
            Write("out.csv", "既存");

            // Each entry is the expected message followed by the arguments. The one case without
            // /Y is the one that meets the existing out.csv. /x is reported in upper case as /X.
            string[][] cases =
            {
                new[] { "引数の数が不正です。", "/Y", "a", "b" },
                new[] { "オプション「/X」が不正です。", "/x", cond },
                new[] { "設定ファイル「nai.listt」が存在しません。", "/Y", "nai.listt" },
                new[] { "保存ファイルの形式が不正です。", "/Y", "bad.listt" },
                new[] { "保存先ファイルが存在します。", cond },
                new[] { "絞込み:列名が不正です。", "/Y", badCol },
                new[] { ":出力列が未選択です。", "/Y", emptyCol },
            };
            foreach (string[] c in cases)
            {
                string stdout;
                string[] args = new string[c.Length - 1];
                System.Array.Copy(c, 1, args, 0, args.Length);
                // 255 is how an exit status of -1 shows on a Unix system, where only the low 8
                // bits are kept.
                Assert.Equal(255, Exec(out stdout, args));
                Assert.True(stdout.Contains(c[0]), c[0] + " <> " + stdout);
            }
            // No failing run, including the one that met it, may overwrite the pre-existing
            // out.csv.
            Assert.Equal("既存", Read("out.csv"));
        }
    }
}
