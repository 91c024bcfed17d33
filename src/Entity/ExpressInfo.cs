using System.Collections.Generic;

namespace JALRINOR.Entity
{
    /// <summary>
    /// Query result with status, order number, company code and the detail entries in list order.
    /// </summary>
    public class ExpressInfo
    {
        /// <summary>
        /// 查询状态
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        public string nu { get; set; }

        /// <summary>
        /// 物流公司Code值
        /// </summary>
        public string com { get; set; }
        /// <summary>
        /// 物流明细
        /// </summary>
        public List<ExpressDetail> data { get; set; }
    }
}
