/*
 * Builds a SqlConnection from a connection string; the caller opens and disposes it.
 */
using System.Data.SqlClient;

namespace Sql_Database
{
    public class Database
    {
        /// <summary>
        /// 按连接字符串创建数据库连接（未打开）
        /// </summary>
        public static SqlConnection CreateConnection(string connectionString)
        {
            return new SqlConnection(connectionString);
        }
    }
}
