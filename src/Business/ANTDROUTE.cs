/*
 * Business-layer ANTDROUTE whose constructors only forward to the References base, so an instance
 * can start empty or from a data row, with or without an outer model or transaction.
 */
using SuperMap.RealEstate.ServiceModel;
using System.Data;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    public partial class ANTDROUTE : SuperMap.RealEstate.FrameWork.Platform.References.ANTDROUTE
    {
		public ANTDROUTE() { }
        public ANTDROUTE(IBusinessModel outer) : base(outer) { }
        public ANTDROUTE(Transaction transaction) : base(transaction) { }
        public ANTDROUTE(DataRow dataRow) : base(dataRow) { }
        public ANTDROUTE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public ANTDROUTE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
