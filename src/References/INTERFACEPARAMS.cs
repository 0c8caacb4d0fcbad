using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// INTERFACEPARAMS: 接口参数实体基类（表 T_INTERFACEPARAMS，主键 INTERFACEPARAMS_ID）
    /// </summary>
    public class INTERFACEPARAMS : BusinessObject
    {
        public INTERFACEPARAMS() { }
        public INTERFACEPARAMS(IBusinessModel outer) : base(outer) { }
        public INTERFACEPARAMS(Transaction transaction) : base(transaction) { }
        public INTERFACEPARAMS(DataRow dataRow) : base(dataRow) { }
        public INTERFACEPARAMS(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public INTERFACEPARAMS(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
