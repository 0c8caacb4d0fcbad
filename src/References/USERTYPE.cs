/*
 * Declares a user type business object whose six constructors add no logic of their own and only
 * pass an outer model, a transaction, a data row, or a row with either, to BusinessObject.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// USERTYPE: 用户类型实体基类（表 T_USERTYPE，主键 USERTYPE_ID）
    /// </summary>
    public class USERTYPE : BusinessObject
    {
        public USERTYPE() { }
        public USERTYPE(IBusinessModel outer) : base(outer) { }
        public USERTYPE(Transaction transaction) : base(transaction) { }
        /// <summary>
        /// The row goes straight to the base constructor, so nothing here reads or checks its
        /// columns.
        /// </summary>
        public USERTYPE(DataRow dataRow) : base(dataRow) { }
        public USERTYPE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public USERTYPE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
