namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    using System.Collections.Generic;
    using System.Data;
    using SuperMap.RealEstate.ServiceModel;
    /// <summary>
    /// PERMISSIONAPPLYDETAIL: 实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public partial class PERMISSIONAPPLYDETAIL : SuperMap.RealEstate.FrameWork.Platform.References.PERMISSIONAPPLYDETAIL
    {
        #region Function

        /// <summary>
        /// 构造函数
        /// </summary>
        public PERMISSIONAPPLYDETAIL() : base() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="outer">调用该业务逻辑组件的实例</param>
        public PERMISSIONAPPLYDETAIL(IBusinessModel outer) : base(outer) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="transaction">Transaction</param>
        public PERMISSIONAPPLYDETAIL(Transaction transaction) : base(transaction) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of PERMISSIONAPPLYDETAIL</param>
        public PERMISSIONAPPLYDETAIL(DataRow dataRow)
            : base(dataRow)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of PERMISSIONAPPLYDETAIL</param>
        /// <param name="outer">调用该业务逻辑组件的实例</param>
        public PERMISSIONAPPLYDETAIL(DataRow dataRow, IBusinessModel outer)
            : base(dataRow, outer)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of PERMISSIONAPPLYDETAIL</param>
        /// <param name="transaction">transaction</param>
        public PERMISSIONAPPLYDETAIL(DataRow dataRow, Transaction transaction)
            : base(dataRow, transaction)
        { }

        /// <summary>
        /// 查询获得数据集
        /// </summary>
        /// <param name="whereSQLString">where条件语句和排序语句</param>
        /// <param name="Parameters">The Parameters in WhereSQLString with Dictionary. Example: key=":parameter1", Value="Value of Parameter1"</param>
        public List<PERMISSIONAPPLYDETAIL> FillCollection(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            // A new list is built on every call, so a query with no rows gives an empty list, and
            // callers can change the list without affecting any other query.
            List<PERMISSIONAPPLYDETAIL> entityCollection = new List<PERMISSIONAPPLYDETAIL>();
            // The where and ordering text and the parameter dictionary are passed on unchanged.
            // The placeholder keys in Parameters must match the ones written in whereSQLString.
            DataTable dataTable = this.FillDataTable(whereSQLString,Parameters, 0, 0);
            foreach (DataRow dr in dataTable.Rows)
            {
                // Each row is wrapped with this instance as its outer business model. Rows are
                // added in table order, so any ORDER BY in whereSQLString carries over to the
                // list.
                entityCollection.Add(new PERMISSIONAPPLYDETAIL(dr, this));
            }
            return entityCollection;
        }
        #endregion
    }
}
