namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    using System.Collections.Generic;
    using System.Data;
    using SuperMap.RealEstate.ServiceModel;
    /// <summary>
    /// USER: 实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public partial class USER : SuperMap.RealEstate.FrameWork.Platform.References.USER
    {
        #region Function

        /// <summary>
        /// 构造函数
        /// </summary>
        public USER() : base() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="outer">调用该业务逻辑组件的实例</param>
        public USER(IBusinessModel outer) : base(outer) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="transaction">Transaction</param>
        public USER(Transaction transaction) : base(transaction) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of USER</param>
        public USER(DataRow dataRow)
            : base(dataRow)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of USER</param>
        /// <param name="outer">调用该业务逻辑组件的实例</param>
        public USER(DataRow dataRow, IBusinessModel outer)
            : base(dataRow, outer)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of USER</param>
        /// <param name="transaction">transaction</param>
        public USER(DataRow dataRow, Transaction transaction)
            : base(dataRow, transaction)
        { }

        /// <summary>
        /// 查询获得数据集
        /// </summary>
        /// <param name="whereSQLString">where条件语句和排序语句</param>
        /// <param name="Parameters">The Parameters in WhereSQLString with Dictionary. Example: key=":parameter1", Value="Value of Parameter1"</param>
        public List<USER> FillCollection(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            List<USER> entityCollection = new List<USER>();
            DataTable dataTable = this.FillDataTable(whereSQLString,Parameters, 0, 0);
            foreach (DataRow dr in dataTable.Rows)
            {
                // Each row becomes a USER bound to this instance as its outer model, in the order
                // the query returns rows. No rows give an empty list.
                entityCollection.Add(new USER(dr, this));
            }
            return entityCollection;
        }
        #endregion
    }

    public partial class USER
    {
        #region 自定义方法

        /// <summary>
        /// 删除用户信息
        /// </summary>
        public void DeleteUserInfo()
        {
            // Rows keyed by this user's USER_ID are cleared from the four related tables before
            // the user row itself. This way none of them is left referring to a removed user.
            string strDeleteSql = "DELETE FROM PLATFORM_FRAMEWORK.T_BEHAVIORRECORD WHERE USER_ID = " + this.USER_ID.ToString();
            // Each delete is a separate ExecuteNonQuery call. If one throws, the later deletes and
            // this.Delete() are not reached. A table with no matching rows just has zero rows
            // deleted.
            this.ExecuteNonQuery(strDeleteSql);

            strDeleteSql = "DELETE FROM PLATFORM_FRAMEWORK.T_USERAUTHORITY WHERE USER_ID = " + this.USER_ID.ToString();
            this.ExecuteNonQuery(strDeleteSql);

            strDeleteSql = "DELETE FROM PLATFORM_FRAMEWORK.T_USERSYSTEMROLE WHERE USER_ID = " + this.USER_ID.ToString();
            this.ExecuteNonQuery(strDeleteSql);


            strDeleteSql = "DELETE FROM PLATFORM_FRAMEWORK.T_USERROLE WHERE USER_ID = " + this.USER_ID.ToString();
            this.ExecuteNonQuery(strDeleteSql);

            // The user's own row is removed only after every dependent table has been cleared.
            this.Delete();
        }

        #endregion
    }
}
