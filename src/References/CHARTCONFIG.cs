/*
 * Entity class for chart configuration entries that derives from BusinessObject and adds plain
 * auto-properties for ID, parent ID, name, value, array flag and index. The numeric properties are
 * nullable, so a value that was never set reads as null rather than 0, and the parent ID lets one
 * entry refer to another entry's ID.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// CHARTCONFIG: 图表配置实体基类（表 T_CHARTCONFIG，主键 CHARTCONFIG_ID）
    /// </summary>
    public class CHARTCONFIG : BusinessObject
    {
        /// <summary>
        /// Each constructor has an empty body and only forwards its arguments to the matching
        /// BusinessObject constructor; none of them sets the properties below.
        /// </summary>
        public CHARTCONFIG() { }
        public CHARTCONFIG(IBusinessModel outer) : base(outer) { }
        public CHARTCONFIG(Transaction transaction) : base(transaction) { }
        public CHARTCONFIG(DataRow dataRow) : base(dataRow) { }
        public CHARTCONFIG(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public CHARTCONFIG(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }

        /// <summary>
        /// 图表配置ID
        /// </summary>
        public int? CHARTCONFIG_ID { get; set; }

        /// <summary>
        /// 父级配置ID
        /// </summary>
        public int? CHARTCONFIG_PID { get; set; }

        /// <summary>
        /// 配置名称
        /// </summary>
        public string CHARTCONFIG_NAME { get; set; }

        /// <summary>
        /// 配置值
        /// </summary>
        public string CHARTCONFIG_VALUE { get; set; }

        /// <summary>
        /// 是否数组
        /// </summary>
        public short? CHARTCONFIG_ARRAY { get; set; }

        /// <summary>
        /// 索引
        /// </summary>
        public int? CHARTCONFIG_INDEX { get; set; }
    }
}
