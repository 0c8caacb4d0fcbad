/*
 * Business record for database owners that also supplies drop-down list items. FillCollection
 * turns each row of a filtered query into an instance linked to this one. GetBindingDataSource
 * reads owner rows, restricted to a comma-separated list of database info names when one is given.
 * BindingDropdownlist either calls GetBindingDataSource or uses a table the caller supplies, sorts
 * the rows, and appends one ListItemEx per owner, with the comment and bracketed owner name as
 * text and the owner name as value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using SuperMap.RealEstate.Web.UI.WebControls;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
	///<summary>
	///类型名：DATABASEOWNER<br />
	///类型描述：数据库属主<br />
	///编码器名(GUID):a1d043879e8b415e9a82c77a26e63bfd<br />
	///版本信息：ver 0.0.0.0<br />
	///编码器业务处理层类。<br />
	///</summary>
	///<remarks></remarks>
    public class DATABASEOWNER : FrameWork.Platform.References.DATABASEOWNER
    {
        #region DATABASEOWNER 构造函数
	    ///<summary>
	    ///类 DATABASEOWNER 的默认构造函数。
	    ///</summary>
	    ///<remarks></remarks>
	    public DATABASEOWNER() : base() { }

	    /// <summary>
		///类 DATABASEOWNER 的重载构造函数。
	    ///</summary>
        public DATABASEOWNER(ServiceModel.IBusinessModel outer)
            : base(outer)
        {

        }

	    /// <summary>
        ///类 DATABASEOWNER 的重载构造函数
	    ///</summary>
        public DATABASEOWNER(ServiceModel.Transaction transaction)
            : base(transaction)
        {

        }

	    /// <summary>
	    ///类 DATABASEOWNER 的重载构造函数
	    ///</summary>
        public DATABASEOWNER(DataRow dataRow)
            : base(dataRow)
        {

        }

	    /// <summary>
	    ///类 DATABASEOWNER 的重载构造函数
	    ///</summary>
        public DATABASEOWNER(DataRow dataRow, ServiceModel.IBusinessModel outer)            
            : base(dataRow, outer)
        {
        }

	    /// <summary>
	    ///类 DATABASEOWNER 的重载构造函数
	    ///</summary>
        public DATABASEOWNER(DataRow dataRow, ServiceModel.Transaction transaction)
            : base(dataRow, transaction)
        {
        }
        #endregion


        #region DATABASEOWNER 公共方法(其他方法)
        /// <summary>
        /// 填充列表
        /// </summary>
        /// <param name="whereSQLString"></param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        public List<DATABASEOWNER> FillCollection(string whereSQLString,Dictionary<string,object> Parameters=null)
        {
            List<DATABASEOWNER> list = new List<DATABASEOWNER>();
            // Each row returned by FillDataTable becomes one item; no rows gives an empty list.
            foreach (DataRow dataRow in FillDataTable(whereSQLString, Parameters).Rows)
            {
                // The new item is linked to this instance as its outer model.
                list.Add(new DATABASEOWNER(dataRow, this));
            } 
            return list;
        }
        #endregion

        #region 绑定用户下拉列表
        /// <summary>
        /// 绑定下拉列表内容
        /// </summary>
        /// <param name="listItems"></param>
        /// <param name="DatabaseInfoName"></param>
        /// <param name="dtOwner"></param>
        public void BindingDropdownlist(List<ListItemEx> listItems, string DatabaseInfoName = "", DataTable dtOwner = null)
        {
            // When a table is supplied it is used as is and DatabaseInfoName is ignored.
            if (dtOwner == null)
            {
                dtOwner = GetBindingDataSource(DatabaseInfoName);
            }
            // The empty filter keeps every row, and sorting by DATABASEINFO_NAME then OWNER_NAME
            // groups the items by database; the table must have both columns.
            DataRow[] rows = dtOwner.Select("", "DATABASEINFO_NAME,OWNER_NAME");
            for (int i = 0; i < rows.Length; i++)
            {
                ListItemEx li = new ListItemEx();
                // A DBNull comment converts to an empty string, so comment "Admin" with owner
                // "SYS" gives "Admin【SYS】", and a missing comment gives "【SYS】".
                li.Text = rows[i]["OWNER_COMMENTS"]?.ToString() + "【" + rows[i]["OWNER_NAME"]?.ToString() + "】";
                // The value is the bare owner name, without the comment or brackets.
                li.Value = rows[i]["OWNER_NAME"].ToString();
                // Items are appended, so anything already in the caller's list stays ahead of
                // them.
                listItems.Add(li);
            }

        }

        /// <summary>
        /// 获取列表框列表（用户）
        /// </summary>
        /// <param name="DatabaseInfoName"></param>
        /// <returns></returns>
        public DataTable GetBindingDataSource(string DatabaseInfoName = "")
        {
            string strSQL = string.Empty;
            // A blank name adds no condition, and every owner row is read.
            if (!string.IsNullOrWhiteSpace(DatabaseInfoName))
            {
                // Quotes are doubled and each comma becomes quote-comma-quote, so "A,B" becomes
                // WHERE DATABASEINFO_NAME IN ('A','B'); a space after a comma stays part of the
                // next name, so "A, B" yields ' B'.
                strSQL += (strSQL == "" ? "WHERE " : " AND ") +
                    "DATABASEINFO_NAME IN ('" + DatabaseInfoName.Replace("'", "''").Replace(",", "','") + "')";
            }
            // An empty strSQL passes no WHERE clause to FillDataTable.
            return FillDataTable(strSQL);
        }
        #endregion 绑定用户下拉列表
    }
    
}
