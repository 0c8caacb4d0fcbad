namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    using System.Collections.Generic;
    using System.Data;
    using SuperMap.RealEstate.ServiceModel;
    /// <summary>
    /// MESSAGE: 实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public partial class MESSAGE : SuperMap.RealEstate.FrameWork.Platform.References.MESSAGE
    {
        #region Function

        /// <summary>
        /// 构造函数
        /// </summary>
        public MESSAGE() : base() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="outer">调用该业务逻辑组件的实例</param>
        public MESSAGE(IBusinessModel outer) : base(outer) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="transaction">Transaction</param>
        public MESSAGE(Transaction transaction) : base(transaction) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of MESSAGE</param>
        public MESSAGE(DataRow dataRow)
            : base(dataRow)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of MESSAGE</param>
        /// <param name="outer">调用该业务逻辑组件的实例</param>
        public MESSAGE(DataRow dataRow, IBusinessModel outer)
            : base(dataRow, outer)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of MESSAGE</param>
        /// <param name="transaction">transaction</param>
        public MESSAGE(DataRow dataRow, Transaction transaction)
            : base(dataRow, transaction)
        { }

        /// <summary>
        /// 查询获得数据集
        /// </summary>
        /// <param name="whereSQLString">where条件语句和排序语句</param>
        /// <param name="Parameters">The Parameters in WhereSQLString with Dictionary. Example: key=":parameter1", Value="Value of Parameter1"</param>
        public List<MESSAGE> FillCollection(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            List<MESSAGE> entityCollection = new List<MESSAGE>();
            // Parameters may be left null when the where clause has no placeholders. The two
            // trailing zeros are passed to FillDataTable as they stand.
            DataTable dataTable = this.FillDataTable(whereSQLString,Parameters, 0, 0);
            foreach (DataRow dr in dataTable.Rows)
            {
                // Each row becomes its own MESSAGE, which receives this instance as its outer
                // business model. The loaded entities stay tied to the object that ran the query.
                entityCollection.Add(new MESSAGE(dr, this));
            }
            // When the table has no rows, the result is an empty list, not null.
            return entityCollection;
        }
        #endregion
    }
}
