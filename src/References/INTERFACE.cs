/*
 * Entity class for interfaces that derives from BusinessObject and holds name, controller, route,
 * type and parameter-format auto-properties beside a nullable ID. INTERFACE_ID_Encrypt stores
 * nothing itself; it is a text view of INTERFACE_ID produced and parsed through extension methods,
 * so reading or writing either property works on the one stored ID.
 */
using System.Data;
using HZQR.Common;
using SuperMap.RealEstate.CoreFrameWork;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// INTERFACE: 接口实体基类（表 T_INTERFACE，主键 INTERFACE_ID）
    /// </summary>
    public class INTERFACE : BusinessObject
    {
        /// <summary>
        /// Each constructor has an empty body and passes its arguments to the matching
        /// BusinessObject constructor.
        /// </summary>
        public INTERFACE() { }
        public INTERFACE(IBusinessModel outer) : base(outer) { }
        public INTERFACE(Transaction transaction) : base(transaction) { }
        public INTERFACE(DataRow dataRow) : base(dataRow) { }
        public INTERFACE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public INTERFACE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }

        /// <summary>
        /// 接口ID
        /// </summary>
        public int? INTERFACE_ID { get; set; }

        /// <summary>
        /// 接口ID（加密）
        /// </summary>
        public string INTERFACE_ID_Encrypt
        {
            // Computed from INTERFACE_ID on every read, so it always reflects the current ID.
            get { return INTERFACE_ID.ToEncrypt(); }
            // Writing decrypts the text and parses it into INTERFACE_ID, replacing whatever ID was
            // there before.
            set { INTERFACE_ID = value.ToDecrypt().TryParseToInt(); }
        }

        /// <summary>
        /// 接口名称
        /// </summary>
        public string INTERFACE_NAME { get; set; }

        /// <summary>
        /// 控制器
        /// </summary>
        public string INTERFACE_CONTROLLER { get; set; }

        /// <summary>
        /// 路由
        /// </summary>
        public string INTERFACE_ROUTE { get; set; }

        /// <summary>
        /// 接口类型
        /// </summary>
        public short? INTERFACE_TYPE { get; set; }

        /// <summary>
        /// 参数格式
        /// </summary>
        public short? PARAMS_FORMAT { get; set; }
    }
}
