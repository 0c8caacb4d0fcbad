namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    using System.Collections.Generic;
    using System.Data;
    using SuperMap.RealEstate.ServiceModel;
    /// <summary>
    /// SYSTEMMODULE: 实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public partial class SYSTEMMODULE : SuperMap.RealEstate.FrameWork.Platform.References.SYSTEMMODULE
    {
        #region Function

        /// <summary>
        /// 构造函数
        /// </summary>
        public SYSTEMMODULE() : base() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="outer">调用该业务逻辑组件的实例</param>
        public SYSTEMMODULE(IBusinessModel outer) : base(outer) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="transaction">Transaction</param>
        public SYSTEMMODULE(Transaction transaction) : base(transaction) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of SYSTEMMODULE</param>
        public SYSTEMMODULE(DataRow dataRow)
            : base(dataRow)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of SYSTEMMODULE</param>
        /// <param name="outer">调用该业务逻辑组件的实例</param>
        public SYSTEMMODULE(DataRow dataRow, IBusinessModel outer)
            : base(dataRow, outer)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of SYSTEMMODULE</param>
        /// <param name="transaction">transaction</param>
        public SYSTEMMODULE(DataRow dataRow, Transaction transaction)
            : base(dataRow, transaction)
        { }

        /// <summary>
        /// 查询获得数据集
        /// </summary>
        /// <param name="whereSQLString">where条件语句和排序语句</param>
        /// <param name="Parameters">The Parameters in WhereSQLString with Dictionary. Example: key=":parameter1", Value="Value of Parameter1"</param>
        public List<SYSTEMMODULE> FillCollection(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            // A separate list is created for each call. No matching rows give an empty list, and
            // changing the result does not touch other queries.
            List<SYSTEMMODULE> entityCollection = new List<SYSTEMMODULE>();
            // The condition and ordering text and the parameter dictionary are handed on
            // unchanged. Dictionary keys must match the placeholders written in whereSQLString.
            DataTable dataTable = this.FillDataTable(whereSQLString,Parameters, 0, 0);
            foreach (DataRow dr in dataTable.Rows)
            {
                // Rows become SYSTEMMODULE entities bound to this instance as their outer model.
                // They are added in table order, so any ORDER BY carries through to the list.
                entityCollection.Add(new SYSTEMMODULE(dr, this));
            }
            return entityCollection;
        }
        #endregion
    }
}
