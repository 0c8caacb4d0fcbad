/*
 * Entity class linking users to system roles that derives from BusinessObject and declares no
 * properties, only constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// USERSYSTEMROLE: 用户系统角色实体基类（表 T_USERSYSTEMROLE，主键 USERSYSTEMROLE_ID）
    /// </summary>
    public class USERSYSTEMROLE : BusinessObject
    {
        /// <summary>
        /// Each constructor only forwards its arguments to the matching BusinessObject constructor
        /// and runs no code of its own.
        /// </summary>
        public USERSYSTEMROLE() { }
        public USERSYSTEMROLE(IBusinessModel outer) : base(outer) { }
        public USERSYSTEMROLE(Transaction transaction) : base(transaction) { }
        public USERSYSTEMROLE(DataRow dataRow) : base(dataRow) { }
        public USERSYSTEMROLE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public USERSYSTEMROLE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
