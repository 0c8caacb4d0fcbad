/*
 * Entity class for charts that derives from BusinessObject and declares no properties, only
 * constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// CHART: 图表实体基类（表 T_CHART，主键 CHART_ID）
    /// </summary>
    public class CHART : BusinessObject
    {
        /// <summary>
        /// All six constructors only pass their arguments to the BusinessObject constructor with
        /// the same signature.
        /// </summary>
        public CHART() { }
        public CHART(IBusinessModel outer) : base(outer) { }
        public CHART(Transaction transaction) : base(transaction) { }
        public CHART(DataRow dataRow) : base(dataRow) { }
        public CHART(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public CHART(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
