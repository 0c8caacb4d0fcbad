/*
 * Entity class that derives from BusinessObject and pairs an interface ID with a response model
 * ID, both nullable auto-properties that read null until set. Nothing in the class checks that
 * either ID refers to an existing row.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// INTERFACERESPONSE: 接口响应实体基类（表 T_INTERFACERESPONSE，主键 INTERFACERESPONSE_ID）
    /// </summary>
    public class INTERFACERESPONSE : BusinessObject
    {
        /// <summary>
        /// All constructors only pass their arguments on to the BusinessObject constructor with the
        /// same signature.
        /// </summary>
        public INTERFACERESPONSE() { }
        public INTERFACERESPONSE(IBusinessModel outer) : base(outer) { }
        public INTERFACERESPONSE(Transaction transaction) : base(transaction) { }
        public INTERFACERESPONSE(DataRow dataRow) : base(dataRow) { }
        public INTERFACERESPONSE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public INTERFACERESPONSE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }

        /// <summary>
        /// 接口ID
        /// </summary>
        public int? INTERFACE_ID { get; set; }

        /// <summary>
        /// 响应模型ID
        /// </summary>
        public int? INTERFACEMODEL_ID { get; set; }
    }
}
