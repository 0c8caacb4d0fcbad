using System;
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// DATACHANGE: 数据变更记录实体基类（表 T_DATACHANGE，主键 DATACHANGE_ID）
    /// </summary>
    public class DATACHANGE : BusinessObject
    {
        public DATACHANGE() { }
        public DATACHANGE(IBusinessModel outer) : base(outer) { }
        public DATACHANGE(Transaction transaction) : base(transaction) { }
        public DATACHANGE(DataRow dataRow) : base(dataRow) { }
        public DATACHANGE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public DATACHANGE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }

        /// <summary>
        /// 数据表ID
        /// </summary>
        public int? TABLE_ID { get; set; }

        /// <summary>
        /// 数据表名
        /// </summary>
        public string TABLE_NAME { get; set; }

        /// <summary>
        /// 数据库用户
        /// </summary>
        public string OWNER_NAME { get; set; }

        /// <summary>
        /// 操作人ID
        /// </summary>
        public int? STAFF_ID { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string STAFF_NAME { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime? OPERATE_DATE { get; set; }

        /// <summary>
        /// 变更说明
        /// </summary>
        public string OPERATE_DESC { get; set; }
    }
}
