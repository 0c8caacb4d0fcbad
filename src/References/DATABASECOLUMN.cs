/*
 * Entity class for database columns that derives from BusinessObject and declares no properties,
 * only constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// DATABASECOLUMN: 数据库字段实体基类（表 T_DATABASECOLUMN，主键 DATABASECOLUMN_ID）
    /// </summary>
    public class DATABASECOLUMN : BusinessObject
    {
        /// <summary>
        /// Every constructor has an empty body and passes its arguments on to the BusinessObject
        /// constructor with the same parameters.
        /// </summary>
        public DATABASECOLUMN() { }
        public DATABASECOLUMN(IBusinessModel outer) : base(outer) { }
        public DATABASECOLUMN(Transaction transaction) : base(transaction) { }
        public DATABASECOLUMN(DataRow dataRow) : base(dataRow) { }
        public DATABASECOLUMN(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public DATABASECOLUMN(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
