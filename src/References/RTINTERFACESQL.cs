/*
 * Entity class relating interfaces to SQL that derives from BusinessObject and declares no
 * properties, only constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// RTINTERFACESQL: 接口SQL关系实体基类（表 T_RTINTERFACESQL，主键 RTINTERFACESQL_ID）
    /// </summary>
    public class RTINTERFACESQL : BusinessObject
    {
        /// <summary>
        /// All six constructors only forward their arguments to the BusinessObject constructor with
        /// the same signature.
        /// </summary>
        public RTINTERFACESQL() { }
        public RTINTERFACESQL(IBusinessModel outer) : base(outer) { }
        public RTINTERFACESQL(Transaction transaction) : base(transaction) { }
        public RTINTERFACESQL(DataRow dataRow) : base(dataRow) { }
        public RTINTERFACESQL(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public RTINTERFACESQL(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
