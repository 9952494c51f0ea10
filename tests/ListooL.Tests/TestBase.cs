/*
 * Gives each test a temporary folder, text file I/O in a given encoding, and string helpers that
 * build .listt condition XML. It also runs a list tool engine the way the command version does.
 * The static constructor copies the database files once, as program start does. NewProcess puts
 * back the configuration system captured at type load; the constructor calls it before every test
 * and Run calls it again before every run. Run loads and input-checks the condition before
 * Execute, and fails the test if either step fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xunit;

// 全エンジンが AppConst.FOLDER_APPLICATION_DATA の同じ作業DBを使うため、並列実行しない
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Renraro.ListTool.Tests
{
    /// <summary>テストごとの一時フォルダ、条件ファイル（.listt）の組み立て、エンジンの実行</summary>
    public abstract class TestBase : IDisposable
    {
        /// <summary>
        /// A static constructor runs once, before the first test instance is created.
        /// </summary>
        static TestBase()
        {
            //プログラムの起動時と同じくDBファイルを作業フォルダへ
            DBPatch.DBPatcher.Execute();
        }

        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own GUID-named folder.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "listool-test-" + Guid.NewGuid().ToString("N"));

        protected TestBase()
        {
            NewProcess();
            Directory.CreateDirectory(Dir);
        }

        //Mono の System.Web（HttpUtility）は初回の使用で構成システムを差し替え、テストの AppDomain では
        //App.config の appSettings（Jet のファクトリ名）が読めなくなる（exe では起きない）。テストごとに元へ戻す
        private static readonly Type ConfigManager = Type.GetType("System.Configuration.ConfigurationManager, System.Configuration, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", true);
        /// <summary>
        /// Static field initializers run before the static constructor body, so this object is
        /// captured before any engine or System.Web code has run.
        /// </summary>
        private static readonly object ConfigSystem = ConfigManager.GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        /// <summary>別々のプログラム実行のように構成を戻す</summary>
        protected static void NewProcess()
        {
            // Hands the saved object back to the non-public ChangeConfigurationSystem, undoing any
            // replacement made during an earlier test.
            ConfigManager.GetMethod("ChangeConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new[] { ConfigSystem });
        }

        public void Dispose()
        {
            // An IOException, such as a file still held open, leaves the folder behind instead of
            // failing the test; other exceptions still propagate.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }

        protected static LicenceInfo Product()
        {
            return new LicenceInfo { SerialNo = "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY", LicenceKey = "テスト", IsProduct = true };
        }

        protected static LicenceInfo Huji()
        {
            return new LicenceInfo { SerialNo = AppConst.SERIAL_NO_HUJI, LicenceKey = "テスト", IsProduct = true };
        }

        protected string P(string name)
        {
            return Path.Combine(Dir, name);
        }

        protected string Write(string name, string text, string enc = "UTF-8")
        {
            // UTF-8 is written without a BOM; every other name goes through Encoding.GetEncoding.
            File.WriteAllText(P(name), text, enc == "UTF-8" ? new UTF8Encoding(false) : Encoding.GetEncoding(enc));
            return P(name);
        }

        protected string Read(string name, string enc = "UTF-8")
        {
            // CRLF is turned into \n so expected strings can be written with \n alone.
            return File.ReadAllText(P(name), Encoding.GetEncoding(enc)).Replace("\r\n", "\n");
        }

        /// <summary>XML要素（&lt;tag&gt;inner…&lt;/tag&gt;）</summary>
        protected static string T(string tag, params object[] inner)
        {
            // Nothing is escaped, and each argument goes in through its ToString: T("type", 1)
            // gives "<type>1</type>", and nested T calls build child elements.
            return "<" + tag + ">" + string.Concat(inner) + "</" + tag + ">";
        }

        /// <summary>出力列（inCols：入力列名、null なら無し。flags：1にするフラグのタグ名）</summary>
        protected static string Col(string name, string inCols, params string[] flags)
        {
            // For example, Col("件数", null, "is_count") yields a column with out_column_name 件数, no
            // in_column_names and <is_count>1</is_count>.
            return T("column", T("out_column_name", name),
                inCols == null ? "" : T("in_column_names", T("in_column_name", inCols)),
                string.Concat(flags.Select(f => T(f, 1))));
        }

        protected string From(string name, string enc = "UTF-8", string type = "CSV")
        {
            return T("from_file", T("file_name", P(name)), T("file_encoding", enc), T("file_type", type));
        }

        /// <summary>条件ファイルを書く（入力は既定で in.csv、出力は out.csv）</summary>
        protected string Cond(string columns, string options = "", string from = null, string name = "cond.listt", string toEnc = "UTF-8")
        {
            return Write(name, "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + T("condition",
                T("from_files", from ?? From("in.csv")),
                T("to_file", T("file_name", P("out.csv")), T("file_encoding", toEnc), T("file_type", "CSV")),
                T("columns", columns), options));
        }

        /// <summary>
        /// Created lazily and shared by every Run call, because CheckInput needs a form.
        /// </summary>
        private static FormListTool _form;

        /// <summary>コマンド版と同じく、読み込んで入力チェックしてから実行する</summary>
        protected static ListToolBase Run(string condPath, LicenceInfo licence = null, ListToolBase tool = null)
        {
            NewProcess();
            licence = licence ?? new LicenceInfo();
            ListToolCondition cond = new ListToolCondition();
            // The loader's ErrorMessage becomes the assertion message, so a bad condition file
            // shows why it failed.
            Assert.True(cond.LoadCondition(condPath, licence), cond.ErrorMessage);
            Assert.True(cond.CheckInput(licence, _form ?? (_form = new FormListTool()), true, false));
            tool = tool ?? new ListToolSQLite();
            tool.Execute(cond, licence);
            return tool;
        }

        /// <summary>in.csv を書いて SQLite エンジンで実行し、out.csv を返す</summary>
        protected string RunCsv(string csv, string columns, string options = "", LicenceInfo licence = null)
        {
            // Always overwrites in.csv and runs with the default condition name and output file.
            Write("in.csv", csv);
            Run(Cond(columns, options), licence);
            return Read("out.csv");
        }
    }
}
