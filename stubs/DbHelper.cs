// Stand-in for MAS.Framework's DbHelper: runs SQL on the connection string through MySql.Data.
using System.Data;
using MySql.Data.MySqlClient;

namespace MAS.Framework.DataAccess
{
    public enum DbType { MYSQL }

    public class DbHelper
    {
        public DbType DbType { get; set; }
        public string ConnectionString { get; set; }

        public int ExecuteNonQuery(string sql)
        {
            return MySqlHelper.ExecuteNonQuery(ConnectionString, sql);
        }

        public DataTable ExecuteBySql(string sql)
        {
            return MySqlHelper.ExecuteDataset(ConnectionString, sql).Tables[0];
        }
    }
}
