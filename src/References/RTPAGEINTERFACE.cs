/*
 * Entity class relating a page to an interface that derives from BusinessObject and holds page
 * name and address, the interface ID, and the operator's ID, name and operation time as
 * auto-properties. The ID and time properties are nullable, so they read null until assigned;
 * System is imported for the DateTime type.
 */
using System;
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// RTPAGEINTERFACE: 页面接口关系实体基类（表 T_RTPAGEINTERFACE，主键 RTPAGEINTERFACE_ID）
    /// </summary>
    public class RTPAGEINTERFACE : BusinessObject
    {
        /// <summary>
        /// Every constructor has an empty body and forwards its arguments to the BusinessObject
        /// constructor with the same parameters; none of the properties below is set here.
        /// </summary>
        public RTPAGEINTERFACE() { }
        public RTPAGEINTERFACE(IBusinessModel outer) : base(outer) { }
        public RTPAGEINTERFACE(Transaction transaction) : base(transaction) { }
        public RTPAGEINTERFACE(DataRow dataRow) : base(dataRow) { }
        public RTPAGEINTERFACE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public RTPAGEINTERFACE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }

        /// <summary>
        /// 页面名称
        /// </summary>
        public string PAGE_NAME { get; set; }

        /// <summary>
        /// 页面地址
        /// </summary>
        public string PAGE_URL { get; set; }

        /// <summary>
        /// 接口ID
        /// </summary>
        public int? INTERFACE_ID { get; set; }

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
    }
}
