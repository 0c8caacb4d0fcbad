using System;
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// CODEBUILDER: 编码器实体基类（表 T_CODEBUILDER，主键 CODEBUILDER_ID）
    /// </summary>
    public class CODEBUILDER : BusinessObject
    {
        public CODEBUILDER() { }
        public CODEBUILDER(IBusinessModel outer) : base(outer) { }
        public CODEBUILDER(Transaction transaction) : base(transaction) { }
        public CODEBUILDER(DataRow dataRow) : base(dataRow) { }
        public CODEBUILDER(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public CODEBUILDER(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }

        /// <summary>
        /// 编码器ID
        /// </summary>
        public int? CODEBUILDER_ID { get; set; }

        /// <summary>
        /// 父节点ID
        /// </summary>
        public int? CODEBUILDER_PID { get; set; }

        /// <summary>
        /// 生成方式
        /// </summary>
        public short? CODEBUILDER_FORMAT { get; set; }

        /// <summary>
        /// 编码器GUID
        /// </summary>
        public string CODEBUILDER_GUID { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FILE_NAME { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string FILE_PATH { get; set; }

        /// <summary>
        /// 接口ID
        /// </summary>
        public int? INTERFACE_ID { get; set; }

        /// <summary>
        /// 接口子类ID
        /// </summary>
        public int? INTERFACE_SUBID { get; set; }

        /// <summary>
        /// 控件ID
        /// </summary>
        public string CONTROL_ID { get; set; }

        /// <summary>
        /// 控件值
        /// </summary>
        public string CONTROL_VALUE { get; set; }

        /// <summary>
        /// 控件索引
        /// </summary>
        public int? CONTROL_INDEX { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string CODEBUILDER_DESC { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime? OPERATE_DATE { get; set; }
    }
}
