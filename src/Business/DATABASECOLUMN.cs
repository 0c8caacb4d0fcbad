using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
	///<summary>
	///类型名：DATABASECOLUMN<br />
	///类型描述：数据库表字段信息<br />
	///编码器名(GUID):550cc366f6ab4ebd9700f0944bc85ec7<br />
	///版本信息：ver 0.0.0.0<br />
	///编码器业务处理层类。<br />
	///</summary>
	///<remarks></remarks>
    public class DATABASECOLUMN : FrameWork.Platform.References.DATABASECOLUMN
    {
        #region DATABASECOLUMN 构造函数
	    ///<summary>
	    ///类 DATABASECOLUMN 的默认构造函数。
	    ///</summary>
	    ///<remarks></remarks>
	    public DATABASECOLUMN() : base() { }

	    /// <summary>
		///类 DATABASECOLUMN 的重载构造函数。
	    ///</summary>
        public DATABASECOLUMN(ServiceModel.IBusinessModel outer)
            : base(outer)
        {

        }

	    /// <summary>
        ///类 DATABASECOLUMN 的重载构造函数
	    ///</summary>
        public DATABASECOLUMN(ServiceModel.Transaction transaction)
            : base(transaction)
        {

        }

	    /// <summary>
	    ///类 DATABASECOLUMN 的重载构造函数
	    ///</summary>
        public DATABASECOLUMN(DataRow dataRow)
            : base(dataRow)
        {

        }

	    /// <summary>
	    ///类 DATABASECOLUMN 的重载构造函数
	    ///</summary>
        public DATABASECOLUMN(DataRow dataRow, ServiceModel.IBusinessModel outer)            
            : base(dataRow, outer)
        {
        }

	    /// <summary>
	    ///类 DATABASECOLUMN 的重载构造函数
	    ///</summary>
        public DATABASECOLUMN(DataRow dataRow, ServiceModel.Transaction transaction)
            : base(dataRow, transaction)
        {
        }
        #endregion


        #region DATABASECOLUMN 公共方法(其他方法)
        /// <summary>
        /// 填充列表
        /// </summary>
        /// <param name="whereSQLString"></param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        public List<DATABASECOLUMN> FillCollection(string whereSQLString,Dictionary<string,object> Parameters=null)
        {
            // Builds one DATABASECOLUMN per row that FillDataTable returns for the given WHERE
            // text and parameters. The list is never null: a query with no rows gives an empty
            // list.
            List<DATABASECOLUMN> list = new List<DATABASECOLUMN>();
            foreach (DataRow dataRow in FillDataTable(whereSQLString, Parameters).Rows)
            {
                // Each item gets this instance as its outer model, so every row object is bound to
                // the same business model as the caller.
                list.Add(new DATABASECOLUMN(dataRow, this));
            } 
            return list;
        }
        #endregion

    }
}
