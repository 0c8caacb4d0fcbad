/*
 * Entity class for interface models that derives from BusinessObject and holds ID, parent ID,
 * name, comment, format, date-field and enum-field auto-properties. The parent ID can refer to
 * another model's INTERFACEMODEL_ID, which lets models nest. INTERFACEMODEL_ID_Encrypt keeps no
 * value of its own and converts to and from INTERFACEMODEL_ID through extension methods, so both
 * properties share one stored ID.
 */
using System.Data;
using HZQR.Common;
using SuperMap.RealEstate.CoreFrameWork;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// INTERFACEMODEL: 接口模型实体基类（表 T_INTERFACEMODEL，主键 INTERFACEMODEL_ID）
    /// </summary>
    public class INTERFACEMODEL : BusinessObject
    {
        /// <summary>
        /// Every constructor has an empty body and only forwards its arguments to the
        /// BusinessObject constructor with the same parameters.
        /// </summary>
        public INTERFACEMODEL() { }
        public INTERFACEMODEL(IBusinessModel outer) : base(outer) { }
        public INTERFACEMODEL(Transaction transaction) : base(transaction) { }
        public INTERFACEMODEL(DataRow dataRow) : base(dataRow) { }
        public INTERFACEMODEL(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public INTERFACEMODEL(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }

        /// <summary>
        /// 接口模型ID
        /// </summary>
        public int? INTERFACEMODEL_ID { get; set; }

        /// <summary>
        /// 接口模型ID（加密）
        /// </summary>
        public string INTERFACEMODEL_ID_Encrypt
        {
            // Built from INTERFACEMODEL_ID each time it is read, so it changes whenever the ID
            // changes.
            get { return INTERFACEMODEL_ID.ToEncrypt(); }
            // Writing decrypts the text, parses it and stores the result in INTERFACEMODEL_ID,
            // overwriting the previous ID.
            set { INTERFACEMODEL_ID = value.ToDecrypt().TryParseToInt(); }
        }

        /// <summary>
        /// 父模型ID
        /// </summary>
        public int? INTERFACEMODEL_PID { get; set; }

        /// <summary>
        /// 模型名称
        /// </summary>
        public string INTERFACEMODEL_NAME { get; set; }

        /// <summary>
        /// 模型说明
        /// </summary>
        public string INTERFACEMODEL_COMMENT { get; set; }

        /// <summary>
        /// 模型格式
        /// </summary>
        public short? INTERFACEMODEL_FORMAT { get; set; }

        /// <summary>
        /// 日期字段
        /// </summary>
        public short? DATE_FIELD { get; set; }

        /// <summary>
        /// 枚举字段
        /// </summary>
        public string ENUM_FIELD { get; set; }
    }
}
