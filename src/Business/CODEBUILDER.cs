/*
 * Business record for code-builder entries kept as a tree through CODEBUILDER_PID, with loading
 * and saving inherited from the References base class. FillCollection wraps each row of a filtered
 * query in a new instance linked to this one as its outer model. Insert and Update give a root
 * entry (no parent, or parent -1) a GUID when it has none, then hand off to the base save.
 * InsertData fills the fields, inserts the row inside the caller's transaction and returns the
 * model. GetSubCodeBuilder loads one table per format and reuses it through its recursion to
 * collect every descendant ID under a parent into one comma-separated string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
	///<summary>
	///类型名：CODEBUILDER<br />
	///类型描述：编码器信息<br />
	///编码器名(GUID)：f06cce457119495895dd0f8ae86f43bc<br />
	///版本信息：ver 0.0.0.0<br />
	///编码器业务处理层类。<br />
	///</summary>
	///<remarks></remarks>
    public class CODEBUILDER : FrameWork.Platform.References.CODEBUILDER
    {
        #region CODEBUILDER 构造函数
	    ///<summary>
	    ///类 CODEBUILDER 的默认构造函数。
	    ///</summary>
	    ///<remarks></remarks>
	    public CODEBUILDER() : base() { }

	    /// <summary>
		///类 CODEBUILDER 的重载构造函数。
	    ///</summary>
        public CODEBUILDER(ServiceModel.IBusinessModel outer)
            : base(outer)
        {

        }

	    /// <summary>
        ///类 CODEBUILDER 的重载构造函数
	    ///</summary>
        public CODEBUILDER(ServiceModel.Transaction transaction)
            : base(transaction)
        {

        }

	    /// <summary>
	    ///类 CODEBUILDER 的重载构造函数
	    ///</summary>
        public CODEBUILDER(DataRow dataRow)
            : base(dataRow)
        {

        }

	    /// <summary>
	    ///类 CODEBUILDER 的重载构造函数
	    ///</summary>
        public CODEBUILDER(DataRow dataRow, ServiceModel.IBusinessModel outer)            
            : base(dataRow, outer)
        {
        }

	    /// <summary>
	    ///类 CODEBUILDER 的重载构造函数
	    ///</summary>
        public CODEBUILDER(DataRow dataRow, ServiceModel.Transaction transaction)
            : base(dataRow, transaction)
        {
        }
        #endregion


        #region CODEBUILDER 公共方法(其他方法)
        /// <summary>
        /// 填充列表
        /// </summary>
        /// <param name="whereSQLString"></param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        public List<CODEBUILDER> FillCollection(string whereSQLString,Dictionary<string,object> Parameters=null)
        {
            List<CODEBUILDER> list = new List<CODEBUILDER>();
            // Each row returned by the inherited FillDataTable for the given WHERE text and
            // parameters becomes one item, so an empty result gives an empty list rather than
            // null.
            foreach (DataRow dataRow in FillDataTable(whereSQLString, Parameters).Rows)
            {
                // Passing this as the outer model links each new item to the instance that loaded
                // it.
                list.Add(new CODEBUILDER(dataRow, this));
            } 
            return list;
        }
        #endregion


        #region### 新增处理
        /// <summary>
        /// 新增数据，无父节点时生成GUID
        /// </summary>
        public override void Insert()
        {          
            // Only root entries, whose PID is null or -1, are given a GUID here; child entries are
            // saved with whatever GUID they already carry, including none.
            if (!CODEBUILDER_PID.HasValue || CODEBUILDER_PID == -1)
            {
                // A non-blank GUID is kept, so saving an already-keyed root again does not change
                // its GUID.
                if (string.IsNullOrWhiteSpace(CODEBUILDER_GUID))
                {
                    CODEBUILDER_GUID = Guid.NewGuid().ToString();
                }
            }

            // The base insert runs after the GUID step, so a generated GUID is part of the stored
            // row.
            base.Insert();
        }
        #endregion

        #region### 修改处理
        /// <summary>
        /// 修改数据
        /// </summary>
        public override bool Update()
        {
            // Same rule as Insert, so a root first saved without a GUID receives one on its next
            // update.
            if (!CODEBUILDER_PID.HasValue || CODEBUILDER_PID == -1)
            {
                if (string.IsNullOrWhiteSpace(CODEBUILDER_GUID))
                {
                    CODEBUILDER_GUID = Guid.NewGuid().ToString();
                }
            }

            // The base result is passed back unchanged.
            return base.Update();
        }
        #endregion

        #region 插入一条CODEBUILDER记录
        /// <summary>
        /// 插入一条CODEBUILDER记录
        /// </summary>
        /// <param name="transaction">连接事务（SQL语句插入数据库时由此对象处理执行）</param>
        /// <param name="CodeBuilderPid">父节点编码</param>
        /// <param name="CodeBuilderFormat">生成方式</param>
        /// <param name="FileName">文件名</param>
        /// <param name="FilePath">文件路径</param>
        /// <param name="InterfaceId">接口ID</param>
        /// <param name="InterfaceSubId">接口子类ID</param>
        /// <param name="ControlID">生成列表框服务基础数据的控件ID</param>
        /// <param name="ControlValue">生成列表框服务数据ID的值</param>
        /// <param name="ControlIndex">控件索引位置</param>
        /// <param name="CodeBuilderDesc">描述</param>
        /// <returns>CODEBUILDER业务结构</returns>
        public static CODEBUILDER InsertData(ServiceModel.Transaction transaction, 
                                             int? CodeBuilderPid, int CodeBuilderFormat, 
                                             string FileName, string FilePath, 
                                             int? InterfaceId, int? InterfaceSubId,
                                             string ControlID, string ControlValue = "", int? ControlIndex=null,
                                             string CodeBuilderDesc = "")
    	{
		    // Building the model with the transaction makes the insert run inside the caller's
		    // transaction; the format is narrowed to Int16 to fit the CODEBUILDER_FORMAT property.
		    var model = new CODEBUILDER(transaction) 
			{
                CODEBUILDER_PID = CodeBuilderPid, 
                CODEBUILDER_FORMAT =(Int16)CodeBuilderFormat,
                FILE_NAME = FileName, 
                FILE_PATH = FilePath,
                INTERFACE_ID = InterfaceId, 
                INTERFACE_SUBID = InterfaceSubId,
                CONTROL_ID = ControlID,
                CONTROL_VALUE = ControlValue,
                CONTROL_INDEX = ControlIndex,
                CODEBUILDER_DESC = CodeBuilderDesc		        
		    };
            // This calls the overridden Insert, so a root entry created here gets a GUID and the
            // returned model carries it.
            model.Insert();
            return model;
    	}

        #endregion 插入一条CODEBUILDER记录

        #region 方法
        /// <summary>
        /// 递归获取编码器下级
        /// </summary>
        /// <param name="ResString"></param>
        /// <param name="Pid"></param>
        /// <param name="CodeBuilderFormat"></param>
        /// <returns></returns>
        public void GetSubCodeBuilder(ref string ResString, string Pid, int CodeBuilderFormat, DataTable _SearchDataTable = null)
        {
            // Only the first call loads the table, filtered to one format; recursive calls pass it
            // down, so the database is read once per top-level call.
            if (_SearchDataTable == null)
            {
                _SearchDataTable = FillDataTable("WHERE CODEBUILDER_FORMAT = " + CodeBuilderFormat);
            }
            // Pid is placed into the DataTable filter text as is, so it must be a numeric literal;
            // for Pid "5" the filter is CODEBUILDER_PID = 5.
            DataRow[] SearchDataRows = _SearchDataTable.Select("CODEBUILDER_PID = " + Pid);
            // A node with no children ends this branch of the recursion.
            if (SearchDataRows.Length == 0)
            {
                return;
            }
            else
            {
                foreach (DataRow tmpRow in SearchDataRows)
                {
                    // A comma is added only when ResString is not empty, so a caller passing ""
                    // with child 7, which itself has child 9, ends with "7,9"; a non-empty
                    // starting string gets a comma before the first ID.
                    ResString += (ResString == "" ? "" : ",") + tmpRow["CODEBUILDER_ID"].ToString();
                    // Recursing before the next sibling makes the order depth-first: each ID is
                    // followed by all of its descendants.
                    GetSubCodeBuilder(ref ResString,tmpRow["CODEBUILDER_ID"].ToString(), CodeBuilderFormat, _SearchDataTable);
                }
            }
        }
        #endregion 方法        
    }
}
