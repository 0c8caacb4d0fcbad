/*
 * Entity class for database owners that derives from BusinessObject and declares no properties,
 * only constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// DATABASEOWNER: 数据库用户实体基类（表 T_DATABASEOWNER，主键 DATABASEOWNER_ID）
    /// </summary>
    public class DATABASEOWNER : BusinessObject
    {
        /// <summary>
        /// Each constructor only forwards its arguments to the matching BusinessObject constructor
        /// and runs nothing else.
        /// </summary>
        public DATABASEOWNER() { }
        public DATABASEOWNER(IBusinessModel outer) : base(outer) { }
        public DATABASEOWNER(Transaction transaction) : base(transaction) { }
        public DATABASEOWNER(DataRow dataRow) : base(dataRow) { }
        public DATABASEOWNER(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public DATABASEOWNER(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
