/*
 * Entity class for user authorities that derives from BusinessObject and declares no properties of
 * its own, only constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// USERAUTHORITY: 用户权限实体基类（表 T_USERAUTHORITY，主键 USERAUTHORITY_ID）
    /// </summary>
    public class USERAUTHORITY : BusinessObject
    {
        /// <summary>
        /// All constructors have empty bodies and pass their arguments to the BusinessObject
        /// constructor with the same signature.
        /// </summary>
        public USERAUTHORITY() { }
        public USERAUTHORITY(IBusinessModel outer) : base(outer) { }
        public USERAUTHORITY(Transaction transaction) : base(transaction) { }
        public USERAUTHORITY(DataRow dataRow) : base(dataRow) { }
        public USERAUTHORITY(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public USERAUTHORITY(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
