/*
 * Entity class for business approvals that derives from BusinessObject and adds no properties,
 * only pass-through constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// BUSINESSAPPROVAL: 业务审批实体基类（表 T_BUSINESSAPPROVAL，主键 BUSINESSAPPROVAL_ID）
    /// </summary>
    public class BUSINESSAPPROVAL : BusinessObject
    {
        /// <summary>
        /// Every constructor forwards its arguments to the BusinessObject constructor with the same
        /// parameters; none of them runs code of its own.
        /// </summary>
        public BUSINESSAPPROVAL() { }
        public BUSINESSAPPROVAL(IBusinessModel outer) : base(outer) { }
        public BUSINESSAPPROVAL(Transaction transaction) : base(transaction) { }
        public BUSINESSAPPROVAL(DataRow dataRow) : base(dataRow) { }
        public BUSINESSAPPROVAL(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public BUSINESSAPPROVAL(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
