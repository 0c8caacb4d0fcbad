/*
 * Entity class for routes that derives from BusinessObject and declares no properties of its own,
 * only constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// ANTDROUTE: 路由实体基类（表 T_ANTDROUTE，主键 ANTDROUTE_ID）
    /// </summary>
    public class ANTDROUTE : BusinessObject
    {
        /// <summary>
        /// Each constructor has an empty body and only forwards its arguments to the matching
        /// BusinessObject constructor.
        /// </summary>
        public ANTDROUTE() { }
        public ANTDROUTE(IBusinessModel outer) : base(outer) { }
        public ANTDROUTE(Transaction transaction) : base(transaction) { }
        public ANTDROUTE(DataRow dataRow) : base(dataRow) { }
        public ANTDROUTE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public ANTDROUTE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
