namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    using System.Collections.Generic;
    using System.Data;
    using SuperMap.RealEstate.ServiceModel;
    /// <summary>
    /// SYSTEMROLE: 实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public partial class SYSTEMROLE : SuperMap.RealEstate.FrameWork.Platform.References.SYSTEMROLE
    {
        #region Function

        /// <summary>
        /// 构造函数
        /// </summary>
        public SYSTEMROLE() : base() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="outer">调用该业务逻辑组件的实例</param>
        public SYSTEMROLE(IBusinessModel outer) : base(outer) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="transaction">Transaction</param>
        public SYSTEMROLE(Transaction transaction) : base(transaction) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of SYSTEMROLE</param>
        public SYSTEMROLE(DataRow dataRow)
            : base(dataRow)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of SYSTEMROLE</param>
        /// <param name="outer">调用该业务逻辑组件的实例</param>
        public SYSTEMROLE(DataRow dataRow, IBusinessModel outer)
            : base(dataRow, outer)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of SYSTEMROLE</param>
        /// <param name="transaction">transaction</param>
        public SYSTEMROLE(DataRow dataRow, Transaction transaction)
            : base(dataRow, transaction)
        { }

        /// <summary>
        /// 查询获得数据集
        /// </summary>
        /// <param name="whereSQLString">where条件语句和排序语句</param>
        /// <param name="Parameters">The Parameters in WhereSQLString with Dictionary. Example: key=":parameter1", Value="Value of Parameter1"</param>
        public List<SYSTEMROLE> FillCollection(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            // Every call allocates its own list. An empty result gives an empty list, and the
            // caller may modify what is returned.
            List<SYSTEMROLE> entityCollection = new List<SYSTEMROLE>();
            // whereSQLString may include ordering as well as the condition. Parameters is
            // optional, and its keys must match the placeholders used in that text.
            DataTable dataTable = this.FillDataTable(whereSQLString,Parameters, 0, 0);
            foreach (DataRow dr in dataTable.Rows)
            {
                // Each row is wrapped with this instance as its outer business model. Appending in
                // row order keeps whatever ordering the query specified.
                entityCollection.Add(new SYSTEMROLE(dr, this));
            }
            return entityCollection;
        }
        #endregion
    }
}
