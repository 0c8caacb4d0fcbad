/*
 * Entity class for permission applications that derives from BusinessObject and declares no
 * properties, only constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// PERMISSIONAPPLY: 权限申请实体基类（表 T_PERMISSIONAPPLY，主键 PERMISSIONAPPLY_ID）
    /// </summary>
    public class PERMISSIONAPPLY : BusinessObject
    {
        /// <summary>
        /// Every constructor forwards its arguments to the BusinessObject constructor with the same
        /// parameters and does nothing else.
        /// </summary>
        public PERMISSIONAPPLY() { }
        public PERMISSIONAPPLY(IBusinessModel outer) : base(outer) { }
        public PERMISSIONAPPLY(Transaction transaction) : base(transaction) { }
        public PERMISSIONAPPLY(DataRow dataRow) : base(dataRow) { }
        public PERMISSIONAPPLY(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public PERMISSIONAPPLY(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
