namespace JALRINOR.Entity
{
    public class Base_Log
    {
        /// <summary>
        /// 操作人ID
        /// </summary>
        public string CreateUserID { set; get; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string CreateUserName { set; get; }
        /// <summary>
        /// 本机IP
        /// </summary>
        public string LocalIP { set; get; }
        /// <summary>
        /// 日志内容
        /// </summary>
        public string LogMessage { set; get; }
        /// <summary>
        /// 日志类型（logo机、称重）
        /// </summary>
        public string Type { set; get; }
        /// <summary>
        /// 记录日志的类名
        /// </summary>
        public string ClassName { set; get; }
    }
}
