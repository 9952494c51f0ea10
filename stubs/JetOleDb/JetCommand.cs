// スタブ：Microsoft Jet OLE DB 4.0 の代わり。この環境には Jet が無いため、.mdb を SQLite のファイルとして開く。
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace Stubs.JetOleDb
{
    /// <summary>
    /// Jet のコマンド。実行のたびに Jet の SQL を SQLite の SQL に直して（<see cref="JetSql"/>）SQLite で実行する。
    /// CommandType.StoredProcedure のときは、ファイルの中の保存クエリ（MSysQueries 表の Name, SQL）を名前で引いて実行する。
    /// 引数は Jet と同じく並び順で ? に結び付く（名前は見ない）。
    /// </summary>
    public sealed class JetCommand : DbCommand
    {
        private readonly SQLiteCommand _inner = new SQLiteCommand();
        private JetConnection _connection;
        private JetTransaction _transaction;
        private string _commandText = "";
        private CommandType _commandType = CommandType.Text;
        private string _translatedFrom;
        private string _translated;

        public override string CommandText
        {
            get { return _commandText; }
            set { _commandText = value ?? ""; }
        }

        public override CommandType CommandType
        {
            get { return _commandType; }
            set
            {
                // Only Text and StoredProcedure are accepted here, unlike OleDbCommand, which also
                // accepts TableDirect.
                if (value != CommandType.Text && value != CommandType.StoredProcedure)
                {
                    throw new NotSupportedException("CommandType." + value + " は使えません。");
                }
                _commandType = value;
            }
        }

        public override int CommandTimeout
        {
            get { return _inner.CommandTimeout; }
            set { _inner.CommandTimeout = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return _inner.UpdatedRowSource; }
            set { _inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set
            {
                if (value != null && !(value is JetConnection))
                {
                    throw new ArgumentException("JetCommand には JetConnection しか使えません。");
                }
                _connection = (JetConnection)value;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return _transaction; }
            set
            {
                if (value != null && !(value is JetTransaction))
                {
                    throw new ArgumentException("JetCommand には JetTransaction しか使えません。");
                }
                _transaction = (JetTransaction)value;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _inner.Parameters; }
        }

        protected override DbParameter CreateDbParameter()
        {
            return _inner.CreateParameter();
        }

        /// <summary>
        /// Does nothing in this stub, so it raises no error when the connection is missing or
        /// closed, unlike OleDbCommand.Prepare, which throws InvalidOperationException then.
        /// </summary>
        public override void Prepare()
        {
        }

        public override void Cancel()
        {
            _inner.Cancel();
        }

        public override int ExecuteNonQuery()
        {
            PrepareInner();
            return _inner.ExecuteNonQuery();
        }

        /// <summary>Jet の整数は 32 ビットなので、32 ビットに収まる整数は Int32 で返す（COUNT(*) など）</summary>
        public override object ExecuteScalar()
        {
            PrepareInner();
            object value = _inner.ExecuteScalar();
            if (value is long)
            {
                long number = (long)value;
                if (number >= int.MinValue && number <= int.MaxValue)
                {
                    return (int)number;
                }
            }
            return value;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            PrepareInner();
            return _inner.ExecuteReader(behavior);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inner.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>SQLite のコマンドに接続・トランザクション・SQL を移す</summary>
        private void PrepareInner()
        {
            if (_connection == null)
            {
                throw new InvalidOperationException("Connection が設定されていません。");
            }
            _connection.RequireOpen();

            if (!ReferenceEquals(_inner.Connection, _connection.Inner))
            {
                _inner.Connection = _connection.Inner;
            }
            SQLiteTransaction transaction = _transaction == null ? null : _transaction.Inner;
            if (!ReferenceEquals(_inner.Transaction, transaction))
            {
                _inner.Transaction = transaction;
            }

            string sql;
            if (_commandType == CommandType.StoredProcedure)
            {
                // A saved query's SQL is run as stored, without the JetSql translation that Text
                // commands get.
                sql = _connection.GetQuery(_commandText.Trim(), transaction);
            }
            else
            {
                if (!string.Equals(_translatedFrom, _commandText, StringComparison.Ordinal))
                {
                    _translated = JetSql.Translate(_commandText);
                    _translatedFrom = _commandText;
                }
                sql = _translated;
            }

            if (!string.Equals(_inner.CommandText, sql, StringComparison.Ordinal))
            {
                _inner.CommandText = sql;
            }
        }
    }
}
