/*
 * Business-layer BUSINESSAPPROVAL that pairs pass-through constructors with a loader.
 * FillCollection runs FillDataTable for a where clause and parameters, then wraps each row in a
 * new object whose outer model is this instance. The (DataRow, IBusinessModel) constructor is the
 * link between the two.
 */
using System.Collections.Generic;
using System.Data;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    public partial class BUSINESSAPPROVAL : SuperMap.RealEstate.FrameWork.Platform.References.BUSINESSAPPROVAL
    {
        public BUSINESSAPPROVAL() { }
        public BUSINESSAPPROVAL(SuperMap.RealEstate.ServiceModel.IBusinessModel outer) : base(outer) { }
        public BUSINESSAPPROVAL(SuperMap.RealEstate.ServiceModel.Transaction transaction) : base(transaction) { }
        public BUSINESSAPPROVAL(DataRow dataRow) : base(dataRow) { }
        public BUSINESSAPPROVAL(DataRow dataRow, SuperMap.RealEstate.ServiceModel.IBusinessModel outer) : base(dataRow, outer) { }
        public BUSINESSAPPROVAL(DataRow dataRow, SuperMap.RealEstate.ServiceModel.Transaction transaction) : base(dataRow, transaction) { }

        /// <summary>
        /// 循环记录集，创建业务类对象，并将创建的对象添加到集合中。
        /// </summary>
        /// <param name="whereSQLString">sql条件</param>
        /// <param name="Parameters">参数</param>
        public List<BUSINESSAPPROVAL> FillCollection(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            List<BUSINESSAPPROVAL> list = new List<BUSINESSAPPROVAL>();
            // Parameters may be null, its default; it is passed on to FillDataTable unchanged.
            DataTable recordTable = this.FillDataTable(whereSQLString, Parameters);
            foreach (DataRow row in recordTable.Rows)
            {
                // Each row gets its own object, so the list keeps the table's row order, and zero
                // rows give an empty list.
                list.Add(new BUSINESSAPPROVAL(row, this));
            }
            return list;
        }
    }
}
