namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    using System.Collections.Generic;
    using System.Data;
    using SuperMap.RealEstate.ServiceModel;
    /// <summary>
    /// SYSTEMROLEMODULE: 实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public partial class SYSTEMROLEMODULE : SuperMap.RealEstate.FrameWork.Platform.References.SYSTEMROLEMODULE
    {
        #region Function

        /// <summary>
        /// 构造函数
        /// </summary>
        public SYSTEMROLEMODULE() : base() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="outer">调用该业务逻辑组件的实例</param>
        public SYSTEMROLEMODULE(IBusinessModel outer) : base(outer) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="transaction">Transaction</param>
        public SYSTEMROLEMODULE(Transaction transaction) : base(transaction) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of SYSTEMROLEMODULE</param>
        public SYSTEMROLEMODULE(DataRow dataRow)
            : base(dataRow)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of SYSTEMROLEMODULE</param>
        /// <param name="outer">调用该业务逻辑组件的实例</param>
        public SYSTEMROLEMODULE(DataRow dataRow, IBusinessModel outer)
            : base(dataRow, outer)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of SYSTEMROLEMODULE</param>
        /// <param name="transaction">transaction</param>
        public SYSTEMROLEMODULE(DataRow dataRow, Transaction transaction)
            : base(dataRow, transaction)
        { }

        /// <summary>
        /// 查询获得数据集
        /// </summary>
        /// <param name="whereSQLString">where条件语句和排序语句</param>
        /// <param name="Parameters">The Parameters in WhereSQLString with Dictionary. Example: key=":parameter1", Value="Value of Parameter1"</param>
        public List<SYSTEMROLEMODULE> FillCollection(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            // The list is built fresh on each call. No rows give an empty list, and the returned
            // list belongs to the caller.
            List<SYSTEMROLEMODULE> entityCollection = new List<SYSTEMROLEMODULE>();
            // The where and ordering text and the optional parameter dictionary pass straight to
            // the query. Its keys must match the placeholders in whereSQLString.
            DataTable dataTable = this.FillDataTable(whereSQLString,Parameters, 0, 0);
            foreach (DataRow dr in dataTable.Rows)
            {
                // Each SYSTEMROLEMODULE takes this instance as its outer model. Rows are appended
                // in table order, so the list reflects any ORDER BY in the query text.
                entityCollection.Add(new SYSTEMROLEMODULE(dr, this));
            }
            return entityCollection;
        }
        #endregion
    }
}
