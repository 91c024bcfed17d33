/*
 * Writes station log rows to the Base_Log table and reads them back per machine and type, each
 * call going through SqlHelper with parameterised MySQL statements.
 */
using System;
using System.Data;
using JALRINOR.Common;
using JALRINOR.Entity;
using MySqlConnector;

namespace JALRINOR.BLL
{
    /// <summary>
    /// 系统日志业务类
    /// </summary>
    public static class System_Bll
    {
        /// <summary>
        /// 写日志到数据库，时间取当前时间
        /// </summary>
        public static void WriteLogToDB(Base_Log log)
        {
            // CreateTime comes from this machine's clock at the moment of insert, because Base_Log
            // carries no time of its own.
            SqlHelper.ExecuteNonQuery("INSERT INTO Base_Log (CreateUserID, CreateUserName, LocalIP, LogMessage, Type, ClassName, CreateTime) VALUES (@CreateUserID, @CreateUserName, @LocalIP, @LogMessage, @Type, @ClassName, @CreateTime)",
                new MySqlParameter("@CreateUserID", log.CreateUserID),
                new MySqlParameter("@CreateUserName", log.CreateUserName),
                new MySqlParameter("@LocalIP", log.LocalIP),
                new MySqlParameter("@LogMessage", log.LogMessage),
                new MySqlParameter("@Type", log.Type),
                new MySqlParameter("@ClassName", log.ClassName),
                new MySqlParameter("@CreateTime", DateTime.Now));
        }

        /// <summary>
        /// 获取本机某类型的日志，最新的在前
        /// </summary>
        /// <param name="localIP">本机IP</param>
        /// <param name="type">日志类型</param>
        public static DataTable GetSystemLog(string localIP, string type)
        {
            // Only rows that match both the IP and the type come back, and rows that share a
            // CreateTime are ordered by ID, higher first.
            return SqlHelper.ExecuteDataTable("SELECT CreateTime, LogMessage FROM Base_Log WHERE LocalIP = @LocalIP AND Type = @Type ORDER BY CreateTime DESC, ID DESC",
                new MySqlParameter("@LocalIP", localIP),
                new MySqlParameter("@Type", type));
        }
    }
}
