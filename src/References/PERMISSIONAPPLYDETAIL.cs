/*
 * Entity class for permission application details that derives from BusinessObject and declares no
 * properties of its own, only constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// PERMISSIONAPPLYDETAIL: 权限申请明细实体基类（表 T_PERMISSIONAPPLYDETAIL，主键 PERMISSIONAPPLYDETAIL_ID）
    /// </summary>
    public class PERMISSIONAPPLYDETAIL : BusinessObject
    {
        /// <summary>
        /// Each constructor has an empty body and passes its arguments straight to the matching
        /// BusinessObject constructor.
        /// </summary>
        public PERMISSIONAPPLYDETAIL() { }
        public PERMISSIONAPPLYDETAIL(IBusinessModel outer) : base(outer) { }
        public PERMISSIONAPPLYDETAIL(Transaction transaction) : base(transaction) { }
        public PERMISSIONAPPLYDETAIL(DataRow dataRow) : base(dataRow) { }
        public PERMISSIONAPPLYDETAIL(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public PERMISSIONAPPLYDETAIL(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
