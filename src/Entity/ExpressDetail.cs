namespace JALRINOR.Entity
{
    /// <summary>
    /// One detail entry; the time stays a plain string and is never parsed.
    /// </summary>
    public class ExpressDetail
    {
        /// <summary>
        /// 明细时间
        /// </summary>
        public string time { get; set; }
        /// <summary>
        /// 明细内容
        /// </summary>
        public string context { get; set; }
    }
}
