// スタブ：Microsoft Jet OLE DB 4.0 の代わり。この環境には Jet が無いため、.mdb を SQLite のファイルとして開く。
// App.config の appSettings で "System.Data.OleDb" をこの型に差し替えて使う。
using System.Data.Common;
using System.Data.SQLite;

namespace Stubs.JetOleDb
{
    /// <summary>Jet OLE DB 4.0 の代わりのファクトリ（DbUtil がリフレクションで Instance を取る）</summary>
    public sealed class JetFactory : DbProviderFactory
    {
        public static readonly JetFactory Instance = new JetFactory();

        private JetFactory()
        {
        }

        public override DbConnection CreateConnection()
        {
            return new JetConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new JetCommand();
        }

        public override DbParameter CreateParameter()
        {
            // 引数は SQLite のものをそのまま使う（Jet と同じく、名前に関係なく並び順で ? に結び付く）
            return new SQLiteParameter();
        }
    }
}
