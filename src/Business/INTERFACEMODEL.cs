/*
 * Builds lists of interface-module entities and a flattened tree of dropdown options from rows
 * linked by INTERFACEMODEL_PID to a parent's INTERFACEMODEL_ID. BindingModelList calls
 * BindingDropdownlist from the root "-1". BindingDropdownlist loads the table through
 * GetBindingDataSource only when the caller passes none, then walks it depth-first, so each child
 * option lands right after its parent. The same DataTable is handed to every recursive call, so
 * children are found only if they are in that table.
 */
namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using SuperMap.RealEstate.ServiceModel;
    using SuperMap.RealEstate.Web.UI.WebControls;

    /// <summary>
    /// INTERFACEMODEL: 实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public partial class INTERFACEMODEL : SuperMap.RealEstate.FrameWork.Platform.References.INTERFACEMODEL
    {
        #region Function

        /// <summary>
        /// 构造函数
        /// </summary>
        public INTERFACEMODEL() : base() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="outer">调用该业务逻辑组件的实例</param>
        public INTERFACEMODEL(IBusinessModel outer) : base(outer) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="transaction">Transaction</param>
        public INTERFACEMODEL(Transaction transaction) : base(transaction) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of INTERFACEMODEL</param>
        public INTERFACEMODEL(DataRow dataRow)
            : base(dataRow)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of INTERFACEMODEL</param>
        /// <param name="outer">调用该业务逻辑组件的实例</param>
        public INTERFACEMODEL(DataRow dataRow, IBusinessModel outer)
            : base(dataRow, outer)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataRow">a row contains all the data of INTERFACEMODEL</param>
        /// <param name="transaction">transaction</param>
        public INTERFACEMODEL(DataRow dataRow, Transaction transaction)
            : base(dataRow, transaction)
        { }

        /// <summary>
        /// 查询获得数据集
        /// </summary>
        /// <param name="whereSQLString">where条件语句和排序语句</param>
        /// <param name="Parameters">The Parameters in WhereSQLString with Dictionary. Example: key=":parameter1", Value="Value of Parameter1"</param>
        public List<INTERFACEMODEL> FillCollection(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            List<INTERFACEMODEL> entityCollection = new List<INTERFACEMODEL>();
            // Each row becomes an entity that has this instance as its outer component.
            DataTable dataTable = this.FillDataTable(whereSQLString,Parameters, 0, 0);
            foreach (DataRow dr in dataTable.Rows)
            {
                entityCollection.Add(new INTERFACEMODEL(dr, this));
            }
            return entityCollection;
        }
        #endregion
    }

    /// <summary>
    /// INTERFACEMODEL业务处理类
    /// </summary>
    public partial class INTERFACEMODEL : SuperMap.RealEstate.FrameWork.Platform.References.INTERFACEMODEL
    {
        /// <summary>
        /// 绑定下拉框
        /// </summary>
        /// <param name="listItems">绑定的选项集合</param>
        /// <param name="dtInterfaceModel">接口模块数据源</param>
        public void BindingModelList(List<ListItemEx> listItems, DataTable dtInterfaceModel = null)
        {
            // With showChildModel false, only rows whose parent is "-1" are loaded, so child
            // lookups find nothing and only top-level modules are listed.
            this.BindingDropdownlist(listItems,"-1", "", 0, false, dtInterfaceModel);
        }

        /// <summary>
        /// 绑定下拉框
        /// </summary>
        /// <param name="listItems">绑定的选项集合</param>
        /// <param name="pid">父ID</param>
        /// <param name="disabledValue">不显示的节点</param>
        /// <param name="level">层级数</param>
        /// <param name="showChildModel">是否显示子节点信息（ture:绑定父子， false：只绑定父）</param>
        /// <param name="dtInterfaceModel">接口模块数据源</param>
        /// <param name="valueFormat">选项值格式（1：模块名称，其他：模块ID）</param>
        public void BindingDropdownlist(List<ListItemEx> listItems, string pid = "-1", string disabledValue = "", int level = 0, bool showChildModel = true, DataTable dtInterfaceModel = null, int valueFormat = 0)
        {
            if (dtInterfaceModel == null)
            {
                // With showChildModel true, an empty pid means no WHERE clause, so the whole table
                // is loaded. Otherwise only the direct children of pid are loaded.
                dtInterfaceModel = GetBindingDataSource(showChildModel ? "" : pid);
            }
            // pid is concatenated into the filter expression, so it must be numeric text. Rows are
            // ordered by INTERFACEMODEL_ID.
            foreach (DataRow dr in dtInterfaceModel.Select("INTERFACEMODEL_PID = " + pid, "INTERFACEMODEL_ID"))
            {
                // A row whose name or ID equals disabledValue is skipped together with its whole
                // subtree, because the recursion below runs only for rows that are added. With the
                // default "", rows whose name reads as empty are skipped too.
                if (dr["INTERFACEMODEL_NAME"].ToString() == disabledValue)
                {
                    continue;
                }
                if (dr["INTERFACEMODEL_ID"].ToString() == disabledValue)
                {
                    continue;
                }
                ListItemEx item = new ListItemEx();
                // valueFormat 1 uses the module name as the value. Any other value uses the ID.
                item.Value = (valueFormat == 1 ? dr["INTERFACEMODEL_NAME"].ToString() : dr["INTERFACEMODEL_ID"].ToString());
                item.Text = dr["INTERFACEMODEL_COMMENT"].ToString();
                // The comment is cut at its first ASCII parenthesis, or else at its first
                // full-width one. For example, "A(B)" becomes "A".
                if (item.Text.Contains("("))
                {
                    item.Text = item.Text.Split(new char[] { '(' })[0];
                }
                else if (item.Text.Contains("（"))
                {
                    item.Text = item.Text.Split(new char[] { '（' })[0];
                }
                // The module name is appended in 【】, so a comment "A(B)" with name N shows as
                // "A【N】".
                item.Text = item.Text + "【" + dr["INTERFACEMODEL_NAME"]?.ToString() + "】"; 
                // Level records the depth for indentation: 0 for the first call, plus 1 per
                // recursion.
                item.Level = level;
                listItems.Add(item);
                // The method recurses only when this row has children in the loaded table.
                if (dtInterfaceModel.Select("INTERFACEMODEL_PID = " + dr["INTERFACEMODEL_ID"]?.ToString()).Length > 0)
                {
                    BindingDropdownlist(listItems,dr["INTERFACEMODEL_ID"].ToString(), disabledValue, level + 1, showChildModel, dtInterfaceModel, valueFormat);
                }
            }
        }

        /// <summary>
        /// 绑定接口模块
        /// </summary>
        /// <param name="pid">接口父模块ID</param>
        public DataTable GetBindingDataSource(string pid = "")
        {
            string strWhere = string.Empty;
            if (!string.IsNullOrWhiteSpace(pid))
            {
               // Pieces that do not parse as long integers are dropped and the rest are trimmed.
               // For example, "3, x,5" becomes "3,5".
               string pidList = string.Join(",", pid.Split(',').Where(p => { long v; return long.TryParse(p.Trim(), out v); }).Select(p => long.Parse(p.Trim())));
               // strWhere is still empty at this point, so the clause always starts with "WHERE ".
               strWhere += (strWhere == "" ? "WHERE " : " AND ") + "INTERFACEMODEL_PID IN (" + pidList + ")";
            }
            return this.FillDataTable(strWhere,null, 0, 0);
        }
    
    }
}
