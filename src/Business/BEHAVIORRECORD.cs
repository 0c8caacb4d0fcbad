/*
 * Business-layer BEHAVIORRECORD whose constructors all forward unchanged to the References base
 * class. An instance can be created empty, bound to an outer business model or a transaction, or
 * filled from a data row with either of these.
 */
using System.Data;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    public partial class BEHAVIORRECORD : SuperMap.RealEstate.FrameWork.Platform.References.BEHAVIORRECORD
    {
		public BEHAVIORRECORD() { }
        public BEHAVIORRECORD(SuperMap.RealEstate.ServiceModel.IBusinessModel outer) : base(outer) { }
        public BEHAVIORRECORD(SuperMap.RealEstate.ServiceModel.Transaction transaction) : base(transaction) { }
        public BEHAVIORRECORD(DataRow dataRow) : base(dataRow) { }
        public BEHAVIORRECORD(DataRow dataRow, SuperMap.RealEstate.ServiceModel.IBusinessModel outer) : base(dataRow, outer) { }
        public BEHAVIORRECORD(DataRow dataRow, SuperMap.RealEstate.ServiceModel.Transaction transaction) : base(dataRow, transaction) { }
    }
}
