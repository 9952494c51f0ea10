/*
 * Wraps one ADO.NET connection and an optional transaction for running SQL. The connection-string
 * constructors open the connection and own it. The copy constructor shares the same Session, so
 * copies use the same connection and see each transaction that Commit puts in place, but Dispose
 * on a copy leaves the connection open. With a transaction, Commit confirms the work and starts
 * the next transaction, and disposing the owner drops whatever is still uncommitted. InitCommand
 * must run before the parameter methods or the parameterless ExecuteNonQuery.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Renraro.Common
{
    /// <summary>DB接続の共通クラス</summary>
    public class DbUtil : IDisposable
    {
        /// <summary>接続とトランザクション（コピーしたDbUtilと共有する）</summary>
        private class Session
        {
            public DbConnection Connection;
            public DbTransaction Transaction;
        }

        /// <summary>
        /// This object is shared by reference with every copy made from this instance.
        /// </summary>
        private Session _session;
        /// <summary>
        /// This is true only for instances built from a connection string; the copy constructor
        /// leaves it false, so only the owner closes the connection.
        /// </summary>
        private bool _owner;

        /// <summary>InitCommandで準備したコマンド</summary>
        private DbCommand _command;

        /// <summary>コンストラクタ（トランザクションを使う）</summary>
        /// <param name="connect">接続文字列</param>
        /// <param name="provider">プロバイダ名</param>
        public DbUtil(string connect, string provider)
            : this(connect, provider, true)
        {
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="connect">接続文字列</param>
        /// <param name="provider">プロバイダ名（設定ファイルのappSettingsにこの名前があれば、その値のファクトリを使う）</param>
        /// <param name="transaction">トランザクションを使うかどうか（使う場合はCommitで確定）</param>
        public DbUtil(string connect, string provider, bool transaction)
        {
            DbProviderFactory factory;
            // The provider name is used as an appSettings key. A value there must be a type name
            // whose static Instance field holds the factory; otherwise the name is looked up among
            // the registered provider factories.
            string factoryType = ConfigurationManager.AppSettings[provider];
            if (StringUtil.IsKara(factoryType))
            {
                factory = DbProviderFactories.GetFactory(provider);
            }
            else
            {
                // With throwOnError set to true, a type name that cannot be loaded throws here
                // instead of returning null.
                factory = (DbProviderFactory)Type.GetType(factoryType, true).GetField("Instance").GetValue(null);
            }

            _session = new Session();
            _session.Connection = factory.CreateConnection();
            _session.Connection.ConnectionString = connect;
            _session.Connection.Open();
            if (transaction)
            {
                _session.Transaction = _session.Connection.BeginTransaction();
            }
            _owner = true;
        }

        /// <summary>コンストラクタ（接続を共有する）</summary>
        /// <param name="db">接続元</param>
        public DbUtil(DbUtil db)
        {
            // The copy gets no prepared command and no ownership, so its Dispose only releases its
            // own command.
            _session = db._session;
        }

        /// <summary>SQLを実行する</summary>
        /// <param name="sql">SQL文</param>
        /// <returns>件数</returns>
        public int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, CommandType.Text);
        }

        /// <summary>SQL・保存クエリを実行する</summary>
        /// <param name="sql">SQL文または保存クエリ名</param>
        /// <param name="type">コマンドの種類</param>
        /// <returns>件数</returns>
        public int ExecuteNonQuery(string sql, CommandType type)
        {
            using (DbCommand command = CreateCommand(sql, type))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>InitCommandで準備したコマンドを実行する</summary>
        /// <returns>件数</returns>
        public int ExecuteNonQuery()
        {
            // The transaction is reattached on every run because Commit swaps in a new transaction
            // object after InitCommand built the command.
            _command.Transaction = _session.Transaction;
            return _command.ExecuteNonQuery();
        }

        /// <summary>SELECT文を実行する</summary>
        /// <param name="sql">SQL文</param>
        /// <returns>リーダー</returns>
        public DbDataReader ExecuteReader(string sql)
        {
            using (DbCommand command = CreateCommand(sql, CommandType.Text))
            {
                return command.ExecuteReader();
            }
        }

        /// <summary>SELECT文を実行して最初の値を返す</summary>
        /// <param name="sql">SQL文</param>
        /// <returns>値</returns>
        public object ExecuteScalar(string sql)
        {
            using (DbCommand command = CreateCommand(sql, CommandType.Text))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>確定する（トランザクションを使う場合は次のトランザクションを開始）</summary>
        public void Commit()
        {
            if (_session.Transaction == null)
            {
                return;
            }
            _session.Transaction.Commit();
            // A new transaction starts at once so later commands still run inside one. For
            // example, Commit, then an insert, then Dispose without Commit drops the insert.
            _session.Transaction = _session.Connection.BeginTransaction();
        }

        /// <summary>繰り返し実行するコマンドを準備する</summary>
        /// <param name="sql">SQL文または保存クエリ名</param>
        /// <param name="type">コマンドの種類</param>
        public void InitCommand(string sql, CommandType type)
        {
            // Each instance holds one prepared command, and a later call replaces it.
            _command = CreateCommand(sql, type);
        }

        /// <summary>準備したコマンドにパラメータを追加する</summary>
        public void AddCommandParam(string name, object value, DbType dbType, ParameterDirection direction)
        {
            DbParameter param = _command.CreateParameter();
            param.ParameterName = name;
            // Null is sent as DBNull.Value so the parameter carries a database NULL.
            param.Value = value ?? DBNull.Value;
            param.DbType = dbType;
            param.Direction = direction;
            _command.Parameters.Add(param);
        }

        /// <summary>準備したコマンドのパラメータ</summary>
        public DbParameterCollection GetCommandParams()
        {
            return _command.Parameters;
        }

        /// <summary>準備したコマンドのパラメータを削除する</summary>
        public void RemoveCommandParams()
        {
            _command.Parameters.Clear();
        }

        /// <summary>リーダーの現在行を列名と値の組にする</summary>
        /// <param name="reader">リーダー</param>
        /// <returns>列名と値</returns>
        public static Dictionary<string, object> GetRecordData(DbDataReader reader)
        {
            Dictionary<string, object> rec = new Dictionary<string, object>();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                // If two columns share a name, the later column's value overwrites the earlier
                // one.
                rec[reader.GetName(i)] = reader.GetValue(i);
            }
            return rec;
        }

        private DbCommand CreateCommand(string sql, CommandType type)
        {
            DbCommand command = _session.Connection.CreateCommand();
            command.CommandText = sql;
            command.CommandType = type;
            // Every command gets the current transaction so its statement runs inside the open
            // unit of work.
            command.Transaction = _session.Transaction;
            return command;
        }

        /// <summary>接続を閉じる（未確定の処理は取り消される）</summary>
        public void Dispose()
        {
            if (_command != null)
            {
                _command.Dispose();
                _command = null;
            }
            // Copies, and an owner that was already disposed, stop here without touching the
            // shared connection.
            if (!_owner || _session.Connection == null)
            {
                return;
            }
            if (_session.Transaction != null)
            {
                // Disposing the transaction before closing the connection drops any work not yet
                // committed.
                _session.Transaction.Dispose();
                _session.Transaction = null;
            }
            _session.Connection.Dispose();
            _session.Connection = null;
        }
    }
}
