using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
	///<summary>
	///类型名：DATABASETABLE<br />
	///类型描述：数据库表信息<br />
	///编码器名(GUID):efb8f9359a5f4770ae45a6aee74dda68<br />
	///版本信息：ver 0.0.0.0<br />
	///编码器业务处理层类。<br />
	///</summary>
	///<remarks></remarks>
    public class DATABASETABLE : FrameWork.Platform.References.DATABASETABLE
    {
        #region DATABASETABLE 构造函数
	    ///<summary>
	    ///类 DATABASETABLE 的默认构造函数。
	    ///</summary>
	    ///<remarks></remarks>
	    public DATABASETABLE() : base() { }

	    /// <summary>
		///类 DATABASETABLE 的重载构造函数。
	    ///</summary>
        public DATABASETABLE(ServiceModel.IBusinessModel outer)
            : base(outer)
        {

        }

	    /// <summary>
        ///类 DATABASETABLE 的重载构造函数
	    ///</summary>
        public DATABASETABLE(ServiceModel.Transaction transaction)
            : base(transaction)
        {

        }

	    /// <summary>
	    ///类 DATABASETABLE 的重载构造函数
	    ///</summary>
        public DATABASETABLE(DataRow dataRow)
            : base(dataRow)
        {

        }

	    /// <summary>
	    ///类 DATABASETABLE 的重载构造函数
	    ///</summary>
        public DATABASETABLE(DataRow dataRow, ServiceModel.IBusinessModel outer)            
            : base(dataRow, outer)
        {
        }

	    /// <summary>
	    ///类 DATABASETABLE 的重载构造函数
	    ///</summary>
        public DATABASETABLE(DataRow dataRow, ServiceModel.Transaction transaction)
            : base(dataRow, transaction)
        {
        }
        #endregion


        #region DATABASETABLE 公共方法(其他方法)
        /// <summary>
        /// 填充列表
        /// </summary>
        /// <param name="whereSQLString"></param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        public List<DATABASETABLE> FillCollection(string whereSQLString,Dictionary<string,object> Parameters=null)
        {
            // Builds one DATABASETABLE per row that FillDataTable returns for the WHERE text and
            // parameters. A query with no rows gives an empty list, not null.
            List<DATABASETABLE> list = new List<DATABASETABLE>();
            foreach (DataRow dataRow in FillDataTable(whereSQLString, Parameters).Rows)
            {
                list.Add(new DATABASETABLE(dataRow, this));
            } 
            return list;
        }
        #endregion


        #region ### 重写删除方法
        /// <summary>
        ///执行删除当前对象的SQL语句
        ///</summary>
        public override void Delete()
        {
            //删除表格的字段信息
            ExecuteNonQuery("DELETE FROM T_DATABASECOLUMN WHERE DATABASETABLE_ID = " + DATABASETABLE_ID);
            // The column rows of this table are deleted before the table row itself. No
            // T_DATABASECOLUMN row is then left pointing at a removed DATABASETABLE_ID.
            // DATABASETABLE_ID must be set before Delete is called.
            base.Delete();
        }
        #endregion
    }
}
