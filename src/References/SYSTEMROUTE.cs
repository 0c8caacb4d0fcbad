/*
 * Entity class for system routes that derives from BusinessObject and declares no properties, only
 * constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// SYSTEMROUTE: 系统路由实体基类（表 T_SYSTEMROUTE，主键 SYSTEMROUTE_ID）
    /// </summary>
    public class SYSTEMROUTE : BusinessObject
    {
        /// <summary>
        /// Every constructor passes its arguments straight to the BusinessObject constructor with
        /// the same parameters.
        /// </summary>
        public SYSTEMROUTE() { }
        public SYSTEMROUTE(IBusinessModel outer) : base(outer) { }
        public SYSTEMROUTE(Transaction transaction) : base(transaction) { }
        public SYSTEMROUTE(DataRow dataRow) : base(dataRow) { }
        public SYSTEMROUTE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public SYSTEMROUTE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
