/*
 * Entity class linking system roles to modules that derives from BusinessObject and declares no
 * properties, only constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// SYSTEMROLEMODULE: 系统角色模块实体基类（表 T_SYSTEMROLEMODULE，主键 SYSTEMROLEMODULE_ID）
    /// </summary>
    public class SYSTEMROLEMODULE : BusinessObject
    {
        /// <summary>
        /// Each constructor has an empty body and only forwards its arguments to the matching
        /// BusinessObject constructor.
        /// </summary>
        public SYSTEMROLEMODULE() { }
        public SYSTEMROLEMODULE(IBusinessModel outer) : base(outer) { }
        public SYSTEMROLEMODULE(Transaction transaction) : base(transaction) { }
        public SYSTEMROLEMODULE(DataRow dataRow) : base(dataRow) { }
        public SYSTEMROLEMODULE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public SYSTEMROLEMODULE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
