// スタブ：Microsoft Jet OLE DB 4.0 の代わり。この環境には Jet が無いため、.mdb を SQLite のファイルとして開く。
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace Stubs.JetOleDb
{
    /// <summary>
    /// 接続文字列 "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=パス" の Data Source を SQLite のファイルとして開く接続。
    /// Jet と同じく、ファイルが無ければ Open で失敗する（新しく作らない）。
    /// </summary>
    public sealed class JetConnection : DbConnection
    {
        private string _connectionString = "";
        private SQLiteConnection _inner;
        /// <summary>保存クエリ名 → SQL（MSysQueries から読んだもの）。接続の間だけ覚えておく</summary>
        private readonly Dictionary<string, string> _queries = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        internal SQLiteConnection Inner
        {
            get { return _inner; }
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                if (State != ConnectionState.Closed)
                {
                    throw new InvalidOperationException("接続が開いている間は ConnectionString を変更できません。");
                }
                _connectionString = value ?? "";
            }
        }

        public override string DataSource
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = _connectionString;
                object path;
                return builder.TryGetValue("Data Source", out path) ? Convert.ToString(path) : "";
            }
        }

        public override string Database
        {
            get { return ""; }
        }

        public override string ServerVersion
        {
            // A fixed string in this stub, returned even while closed, unlike
            // OleDbConnection.ServerVersion, which asks the provider and throws
            // InvalidOperationException when closed.
            get { return "04.00.0000"; }
        }

        public override ConnectionState State
        {
            get { return _inner == null ? ConnectionState.Closed : _inner.State; }
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
            {
                throw new InvalidOperationException("接続はすでに開いています。");
            }
            // Only Data Source is read, so the Provider keyword is never checked, whereas
            // OleDbConnection.Open throws ArgumentException when no provider is given.
            string path = DataSource;
            if (path.Length == 0)
            {
                throw new ArgumentException("接続文字列に Data Source がありません。");
            }

            SQLiteConnectionStringBuilder sqlite = new SQLiteConnectionStringBuilder();
            sqlite.DataSource = path;
            sqlite.FailIfMissing = true;
            // 作業用のファイル（実行ごとにコピーし直す）なので、1行ごとの自動コミットで毎回ディスク同期しない（Jet の遅延書き込み相当）
            sqlite.SyncMode = SynchronizationModes.Off;

            if (_inner != null)
            {
                _inner.Dispose();
            }
            _queries.Clear();
            _inner = new SQLiteConnection(sqlite.ToString());
            _inner.Open();
        }

        public override void Close()
        {
            if (_inner != null)
            {
                _inner.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _inner != null)
            {
                _inner.Dispose();
                _inner = null;
            }
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("Jet の接続ではデータベースを切り替えられません。");
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            RequireOpen();
            // The isolationLevel argument is ignored and SQLite's default transaction is begun,
            // whereas OleDbConnection passes the requested level to the provider.
            return new JetTransaction(this, _inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            JetCommand command = new JetCommand();
            command.Connection = this;
            return command;
        }

        internal void RequireOpen()
        {
            if (State != ConnectionState.Open)
            {
                throw new InvalidOperationException("接続が開いていません。");
            }
        }

        /// <summary>保存クエリ（MSysQueries の1行）の SQL を返す</summary>
        internal string GetQuery(string name, SQLiteTransaction transaction)
        {
            string sql;
            if (_queries.TryGetValue(name, out sql))
            {
                return sql;
            }

            using (SQLiteCommand command = _inner.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = "SELECT SQL FROM MSysQueries WHERE Name = ?";
                command.Parameters.Add(new SQLiteParameter(DbType.String) { Value = name });
                sql = command.ExecuteScalar() as string;
            }
            if (sql == null)
            {
                throw new JetException("入力テーブルまたはクエリ '" + name + "' が見つかりません。(" + DataSource + ")");
            }
            _queries[name] = sql;
            return sql;
        }
    }

    /// <summary>JetConnection.BeginTransaction の結果（SQLite のトランザクションを包む）</summary>
    public sealed class JetTransaction : DbTransaction
    {
        private readonly JetConnection _connection;

        internal JetTransaction(JetConnection connection, SQLiteTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        internal SQLiteTransaction Inner { get; private set; }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return Inner.IsolationLevel; }
        }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Jet 側で起きるエラー（SQL の誤りなどは SQLite の例外がそのまま出る）</summary>
    public sealed class JetException : DbException
    {
        /// <summary>
        /// Holds only a message, with no Errors collection, and is not an OleDbException, so code
        /// catching OleDbException will not catch it.
        /// </summary>
        public JetException(string message) : base(message)
        {
        }
    }
}
