/*
 * Entity class for system roles that derives from BusinessObject and declares no properties, only
 * constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// SYSTEMROLE: 系统角色实体基类（表 T_SYSTEMROLE，主键 SYSTEMROLE_ID）
    /// </summary>
    public class SYSTEMROLE : BusinessObject
    {
        /// <summary>
        /// All constructors have empty bodies and hand their arguments to the BusinessObject
        /// constructor with the same signature.
        /// </summary>
        public SYSTEMROLE() { }
        public SYSTEMROLE(IBusinessModel outer) : base(outer) { }
        public SYSTEMROLE(Transaction transaction) : base(transaction) { }
        public SYSTEMROLE(DataRow dataRow) : base(dataRow) { }
        public SYSTEMROLE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public SYSTEMROLE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
