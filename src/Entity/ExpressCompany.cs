namespace JALRINOR.Entity
{
    /// <summary>
    /// Pairs a company's display name with the value used when querying it.
    /// </summary>
    public class ExpressCompany
    {
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { set; get; }
        /// <summary>
        /// 公司查询值
        /// </summary>
        public string CompanyValue { set; get; }
    }
}
