/*
 * Entity class for database tables that derives from BusinessObject and adds a single nullable ID
 * auto-property, which reads null until it is set.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// DATABASETABLE: 数据库表实体基类（表 T_DATABASETABLE，主键 DATABASETABLE_ID）
    /// </summary>
    public class DATABASETABLE : BusinessObject
    {
        /// <summary>
        /// All constructors have empty bodies and forward their arguments to the BusinessObject
        /// constructor with the same parameters; DATABASETABLE_ID is not set here.
        /// </summary>
        public DATABASETABLE() { }
        public DATABASETABLE(IBusinessModel outer) : base(outer) { }
        public DATABASETABLE(Transaction transaction) : base(transaction) { }
        public DATABASETABLE(DataRow dataRow) : base(dataRow) { }
        public DATABASETABLE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public DATABASETABLE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }

        /// <summary>
        /// 数据库表ID
        /// </summary>
        public int? DATABASETABLE_ID { get; set; }
    }
}
