using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace JALRINOR
{
    /// <summary>
    /// 登录窗体的替代品（登录不在此重建）：只保留工站窗体读取的登录信息。
    /// </summary>
    public class FrmLogin
    {
        /// <summary>
        /// 登录用户ID：本机登录的用户
        /// </summary>
        public static string LoginUserID = Environment.UserName;
        /// <summary>
        /// 登录用户名：本机登录的用户
        /// </summary>
        public static string loginUserName = Environment.UserName;
        /// <summary>
        /// 本机IPv4地址
        /// </summary>
        public static string LocalIP = (Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? IPAddress.Loopback).ToString();
    }
}
