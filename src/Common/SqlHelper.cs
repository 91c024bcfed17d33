/*
 * Runs MySQL statements against the connection string named ConnectionString in the application
 * config, opening and disposing a new connection on every call.
 */
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace JALRINOR.Common
{
    /// <summary>
    /// 数据库访问帮助类，连接字符串取自配置文件
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// Read once, when the class is first used; if the entry is missing, the indexer gives null
        /// and every call fails with TypeInitializationException.
        /// </summary>
        private static readonly string connectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        /// <summary>
        /// 执行增删改语句，返回受影响行数
        /// </summary>
        public static int ExecuteNonQuery(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询语句，返回数据表
        /// </summary>
        public static DataTable ExecuteDataTable(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                DataTable table = new DataTable();
                // Fill opens the closed connection itself and closes it again, which is why no
                // Open call comes before it.
                new MySqlDataAdapter(cmd).Fill(table);
                return table;
            }
        }
    }
}
