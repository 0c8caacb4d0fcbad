/*
 * Entity class for interface parameters that derives from BusinessObject and holds the owning
 * interface's ID with a parameter name, format and comment as auto-properties. The interface ID is
 * a plain nullable int with no check here, so nothing in this class ties it to an existing
 * interface row.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// INTERFACEPARAMS: 接口参数实体基类（表 T_INTERFACEPARAMS，主键 INTERFACEPARAMS_ID）
    /// </summary>
    public class INTERFACEPARAMS : BusinessObject
    {
        /// <summary>
        /// Each constructor has an empty body and forwards its arguments to the matching
        /// BusinessObject constructor; no property is set here.
        /// </summary>
        public INTERFACEPARAMS() { }
        public INTERFACEPARAMS(IBusinessModel outer) : base(outer) { }
        public INTERFACEPARAMS(Transaction transaction) : base(transaction) { }
        public INTERFACEPARAMS(DataRow dataRow) : base(dataRow) { }
        public INTERFACEPARAMS(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public INTERFACEPARAMS(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }

        /// <summary>
        /// 接口ID
        /// </summary>
        public int? INTERFACE_ID { get; set; }

        /// <summary>
        /// 参数名称
        /// </summary>
        public string INTERFACEPARAMS_NAME { get; set; }

        /// <summary>
        /// 参数格式
        /// </summary>
        public short? INTERFACEPARAMS_FORMAT { get; set; }

        /// <summary>
        /// 参数说明
        /// </summary>
        public string INTERFACEPARAMS_COMMENT { get; set; }
    }
}
