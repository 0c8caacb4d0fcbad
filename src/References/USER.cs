/*
 * Entity class for users that derives from BusinessObject and adds a single nullable user ID
 * auto-property, which reads null until set.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// USER: 用户实体基类（表 T_USER，主键 USER_ID）
    /// </summary>
    public class USER : BusinessObject
    {
        /// <summary>
        /// Each constructor has an empty body and forwards its arguments to the matching
        /// BusinessObject constructor; USER_ID is not set here.
        /// </summary>
        public USER() { }
        public USER(IBusinessModel outer) : base(outer) { }
        public USER(Transaction transaction) : base(transaction) { }
        public USER(DataRow dataRow) : base(dataRow) { }
        public USER(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public USER(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int? USER_ID { get; set; }
    }
}
