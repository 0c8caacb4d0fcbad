/*
 * Entity class relating interfaces to data tables that derives from BusinessObject and declares no
 * properties, only constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// RTINTERFACETABLE: 接口数据表关系实体基类（表 T_RTINTERFACETABLE，主键 RTINTERFACETABLE_ID）
    /// </summary>
    public class RTINTERFACETABLE : BusinessObject
    {
        /// <summary>
        /// Each constructor has an empty body and hands its arguments to the matching
        /// BusinessObject constructor.
        /// </summary>
        public RTINTERFACETABLE() { }
        public RTINTERFACETABLE(IBusinessModel outer) : base(outer) { }
        public RTINTERFACETABLE(Transaction transaction) : base(transaction) { }
        public RTINTERFACETABLE(DataRow dataRow) : base(dataRow) { }
        public RTINTERFACETABLE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public RTINTERFACETABLE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
