/*
 * Extends the interface entity to read and shape interface-definition rows and to emit C# source
 * text from them. The binding methods group interface rows by controller into drop-down items or
 * tree nodes, and by default use the unfiltered table from GetBindingDataSource. The static query
 * helpers read the interface, parameter, response and model tables, and expand model references
 * through GetModelUsedIds before filtering. The remaining static methods append generated
 * properties, parameter lists, WHERE and SELECT builders, row-to-model assignments, and whole
 * controller and helper classes to StringBuilders or ref strings that the caller owns and keeps
 * between calls.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.UI.WebControls;
using HZQR.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperMap.RealEstate.CoreFrameWork;
using SuperMap.RealEstate.ServiceModel;
using SuperMap.RealEstate.Web.UI.WebControls;
using TreeNode = System.Web.UI.WebControls.TreeNode;
using JsonHelper = QRWL.Common.JsonHelper;

#endregion

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    /// <summary>
    /// INTERFACE 相关操作类
    /// </summary>
    public class INTERFACE : SuperMap.RealEstate.FrameWork.Platform.References.INTERFACE
    {
        /// <summary>
        /// Every constructor only forwards to the matching base constructor. The class adds no
        /// fields of its own, so row data, transaction and outer model all live in the base.
        /// </summary>
        public INTERFACE()
        {
        }

        public INTERFACE(IBusinessModel outer)
            : base(outer)
        {
        }

        /// <summary>
        /// The static helpers below build throwaway instances through this overload, so each of
        /// their queries runs on the caller's transaction.
        /// </summary>
        public INTERFACE(Transaction transaction)
            : base(transaction)
        {
        }

        public INTERFACE(DataRow dataRow)
            : base(dataRow)
        {
        }

        /// <summary>
        /// FillCollection uses this overload and passes itself as outer, so each wrapped row keeps
        /// the calling instance's context.
        /// </summary>
        public INTERFACE(DataRow dataRow, IBusinessModel outer)
            : base(dataRow, outer)
        {
        }

        public INTERFACE(DataRow dataRow, Transaction transaction)
            : base(dataRow, transaction)
        {
        }

        /// <summary>
        ///     返回指定条件的树列表
        /// </summary>
        /// <param name="whereSQLString"></param>
        /// <param name="Parameters"></param>
        /// <returns>根据读出信息的行数创建的Table对象</returns> 
        public List<INTERFACE> FillCollection(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            // Runs the base FillDataTable with the given WHERE text and parameters, then wraps
            // each row in a new entity whose outer is this instance. No matching rows gives an
            // empty list, never null.
            var result = new List<INTERFACE>();
            foreach (DataRow dr in FillDataTable(whereSQLString, Parameters).Rows)
            {
                result.Add(new INTERFACE(dr, this));
            }

            return result;
        }

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="keyValue">主键值</param>
        public override void Delete(ValueType keyValue)
        {
            // Child rows in the parameter and response tables are removed before the base deletes
            // the interface row, so no parameter or response row is left holding an INTERFACE_ID
            // that no longer exists. keyValue goes into the SQL in its ToString form, so an int 42
            // gives "INTERFACE_ID  = 42".
            ExecuteNonQuery("DELETE FROM PLATFORM_FRAMEWORK.T_INTERFACEPARAMS WHERE INTERFACE_ID  = " + keyValue);
            ExecuteNonQuery("DELETE FROM PLATFORM_FRAMEWORK.T_INTERFACERESPONSE WHERE INTERFACE_ID  = " + keyValue);
            base.Delete(keyValue);
        }

        /// <summary>
        ///     绑定地址栏下拉列表
        /// </summary>
        ///<param name="listItems">下拉列表项集合</param> 
        ///<param name="TypeEnabled">按类型绑定</param>
        public void BindingDropdownlist(List<ListItemEx> listItems, bool TypeEnabled = true, bool ShowChildInterface = true, DataTable dtInterface = null)
        {
            // Without a supplied table, the full interface table is read through
            // GetBindingDataSource with no filters. A caller that binds several lists can pass one
            // table in and share it.
            if (dtInterface == null)
            {
                dtInterface = GetBindingDataSource();
            }
            //遍历数据
            foreach (var drController in
                from t in dtInterface.AsEnumerable()
                where t.Field<decimal>("INTERFACE_TYPE") == 0 ||
                      t.Field<decimal>("STANDARD_TYPE") == 0
                group t by new
                {
                    // Controller groups come only from rows with INTERFACE_TYPE 0 or STANDARD_TYPE
                    // 0, grouped by INTERFACE_CONTROLLER and sorted by name. Field<decimal> needs
                    // both columns to be decimal and non-null, or the query throws when it is
                    // enumerated.
                    INTERFACE_CONTROLLER = t.Field<string>("INTERFACE_CONTROLLER"),
                }
                into m
                orderby m.Key.INTERFACE_CONTROLLER
                select new
                {
                    ControllerName = m.Key.INTERFACE_CONTROLLER
                })
            {
                // Each group becomes a level-0 header item whose value is the raw controller name.
                // Its text is the INTERFACE_TYPE dictionary entry for that name, or the name
                // itself when the lookup returns an empty string.
                ListItemEx listItemEx = new ListItemEx();
                listItemEx.Value = drController.ControllerName;
                listItemEx.Text = DictionaryHelper.GetFieldEnumName("INTERFACE_TYPE", drController.ControllerName, Transaction, ',');
                if (listItemEx.Text == "")
                {
                    listItemEx.Text = drController.ControllerName;
                }
                // Header items are selectable only when TypeEnabled is true, so a caller can force
                // choices down to individual interfaces.
                listItemEx.Enabled = TypeEnabled;
                listItems.Add(listItemEx);
                // Member rows are picked by controller name alone, not by the type filter above,
                // and are ordered by INTERFACE_TYPE then INTERFACE_ID. Every row under the
                // controller therefore becomes a level-1 item.
                foreach (DataRow drInterface in dtInterface.Select("INTERFACE_CONTROLLER = '" + drController.ControllerName + "'", "INTERFACE_TYPE,INTERFACE_ID"))
                {
                    ListItemEx itemEx = new ListItemEx();
                    // The item is added before its text and value are set. The list holds the same
                    // object, so the assignments below still show up in it.
                    itemEx.Level = 1;
                    listItems.Add(itemEx);
                    // A row whose INTERFACE_TYPE prints as "0" shows as name【route】 and may carry
                    // level-2 children. For example, ShowChildInterface true with TypeEnabled
                    // false disables the row so that only its children can be chosen, while
                    // ShowChildInterface false keeps it enabled.
                    if (drInterface["INTERFACE_TYPE"].ToString() == "0")
                    {
                        itemEx.Text = drInterface["INTERFACE_NAME"]?.ToString() + "【" +
                                      drInterface["INTERFACE_ROUTE"]?.ToString() + "】";
                        itemEx.Value = drInterface["INTERFACE_ID"].ToString();
                        itemEx.Enabled = !ShowChildInterface || TypeEnabled;
                        if (ShowChildInterface)
                        {
                            // Children are rows whose INTERFACE_PID equals this row's ID, ordered
                            // by ID. Their text keeps only the part before the first 【, so
                            // "Query【x】" is listed as "Query".
                            foreach (DataRow dr in dtInterface.Select("INTERFACE_PID = '" +
                                                                      drInterface["INTERFACE_ID"]?.ToString() + "'",
                                "INTERFACE_ID"))
                            {
                                ListItemEx subItemEx = new ListItemEx();
                                subItemEx.Text = dr["INTERFACE_NAME"].ToString().Split('【')[0];
                                subItemEx.Value = dr["INTERFACE_ID"].ToString();
                                subItemEx.Level = 2;
                                listItems.Add(subItemEx);
                            }
                        }
                    }
                    else
                    {
                        // Rows of any other INTERFACE_TYPE show only their name, without a route,
                        // and get no children. Their Enabled state is not touched here.
                        itemEx.Text = drInterface["INTERFACE_NAME"].ToString();
                        itemEx.Value = drInterface["INTERFACE_ID"].ToString();
                    }
                }
            }
        }

        /// <summary>
        ///     绑定下拉树形输入框
        /// </summary>
        ///<param name="nodes"></param>
        ///<param name="dtInterface"></param>
        public void BindingTreeView(TreeNodeCollection nodes, 
            string obscureName = "",
            DataTable dtInterface = null,
            bool ShowChildInterface = true,
            bool ShowTarget = false,
            string NavigateUrl = "javascript:void(0);",
            string InterfaceNavigateUrl = "javascript:void(0);",
            string UnusualNavigateUrl = "javascript:void(0);")
        {
            // Uses the same controller grouping as BindingDropdownlist but builds a three-level
            // TreeNode hierarchy, which obscureName can prune. A node survives when no filter is
            // given, when its own text contains the filter, or when it kept at least one child.
            // Matching uses string.Contains, so it is case-sensitive, and pruning runs bottom-up
            // because children are built before their parent is judged.
            if (dtInterface == null)
            {
                dtInterface = GetBindingDataSource();
            }
            //遍历数据
            foreach (var drController in
                from t in dtInterface.AsEnumerable()
                where t.Field<decimal>("INTERFACE_TYPE") == 0 ||
                      t.Field<decimal>("STANDARD_TYPE") == 0
                group t by new
                {
                    INTERFACE_CONTROLLER = t.Field<string>("INTERFACE_CONTROLLER"),
                }
                into m
                orderby m.Key.INTERFACE_CONTROLLER
                select new
                {
                    ControllerName = m.Key.INTERFACE_CONTROLLER
                })
            {
                TreeNode treeNode = new TreeNode();
                treeNode.Value = drController.ControllerName;
                treeNode.Text = DictionaryHelper.GetFieldEnumName("INTERFACE_TYPE", drController.ControllerName, Transaction, ',');
                if (treeNode.Text == "")
                {
                    treeNode.Text = drController.ControllerName;
                }
                // A node gets a real link only when ShowTarget is true and the matching URL is
                // non-blank; otherwise it gets the inert "javascript:void(0);". The query string
                // starts with & when the URL already has a ?, so "List.aspx?m=1" becomes
                // "List.aspx?m=1&INTERFACE_CONTROLLER=…".
                if (!ShowTarget || string.IsNullOrWhiteSpace(NavigateUrl))
                {
                    treeNode.NavigateUrl = "javascript:void(0);";
                }
                else
                {
                    // The controller value and the displayed text both pass through ToEncrypt
                    // before they go into the query string.
                    treeNode.NavigateUrl = NavigateUrl + (NavigateUrl.Contains("?") ? "&" : "?") + "INTERFACE_CONTROLLER=" +
                                              treeNode.Value.ToEncrypt() + "&INTERFACE_TABLENAME=" +
                                              treeNode.Text.ToEncrypt();
                }
                // Controller nodes, and catalogue nodes when ShowChildInterface is set, share this
                // icon; leaf interface nodes get no ImageUrl.
                treeNode.ImageUrl = "/Portal/Icons/16/chart_organisation_add.png";
                foreach (DataRow drInterface in dtInterface.Select("INTERFACE_CONTROLLER = '" + drController.ControllerName + "'", "INTERFACE_TYPE,INTERFACE_ID"))
                {
                    TreeNode subnode = new TreeNode();
                    // STANDARD_TYPE "0" marks a leaf interface. Its label adds, in 【】, the
                    // INTERFACE_FORMAT dictionary name for its INTERFACE_TYPE, and its
                    // ImageToolTip is "Interface". Other rows become "Catalogue" nodes that can
                    // hold children.
                    if (drInterface["STANDARD_TYPE"].ToString() == "0")
                    {
                        subnode.Text = drInterface["INTERFACE_NAME"].ToString() + "【" +
                        DictionaryHelper.GetFieldEnumName("INTERFACE_FORMAT",
                            drInterface["INTERFACE_TYPE"].ToString(), Transaction, ',') + "】";
                        subnode.Value = drInterface["INTERFACE_ID"].ToString();
                        subnode.ImageToolTip = "Interface";
                        if (!ShowTarget || string.IsNullOrWhiteSpace(UnusualNavigateUrl))
                        {
                            subnode.NavigateUrl = "javascript:void(0);";
                        }
                        else
                        {
                            // The INTERFACE_NAME query value is the third route segment when the
                            // route has more than two. "api/Order/GetList" splits into three parts
                            // and gives "GetList"; a route with two or fewer segments is sent
                            // whole.
                            string interfaceName = drInterface["INTERFACE_ROUTE"].ToString();
                            if (interfaceName.Split('/').Length > 2)
                            {
                                interfaceName = interfaceName.Split('/')[2];
                            }
                            subnode.NavigateUrl = UnusualNavigateUrl +
                                                  (UnusualNavigateUrl.Contains("?") ? "&" : "?") +
                                                  "INTERFACE_CONTROLLER=" + treeNode.Value.ToEncrypt() +
                                                  "&INTERFACE_TABLENAME=" + drInterface["INTERFACE_NAME"].ToEncrypt() +
                                                  "&INTERFACE_NAME=" + interfaceName.ToEncrypt() +
                                                  "&INTERFACE_ID=" + subnode.Value.ToEncrypt();
                        }
                    }
                    else
                    {
                        // A catalogue node shows name【route】. When ShowChildInterface is true, it
                        // lists the rows whose INTERFACE_PID equals its ID as leaf children.
                        subnode.Text = drInterface["INTERFACE_NAME"]?.ToString() + "【" +
                                       drInterface["INTERFACE_ROUTE"]?.ToString() + "】";
                        subnode.Value = drInterface["INTERFACE_ID"].ToString();
                        subnode.ImageToolTip = "Catalogue";
                        if (ShowChildInterface)
                        {
                            subnode.ImageUrl = "/Portal/Icons/16/chart_organisation_add.png";
                            foreach (DataRow dr in dtInterface.Select("INTERFACE_PID = '" +
                                                                      drInterface["INTERFACE_ID"]?.ToString() + "'",
                                "INTERFACE_ID"))
                            {
                                TreeNode childnode = new TreeNode();
                                childnode.Text = dr["INTERFACE_NAME"].ToString().Split('【')[0];
                                childnode.Value = dr["INTERFACE_ID"].ToString();
                                childnode.ImageToolTip = "Interface";
                                if (!ShowTarget || string.IsNullOrWhiteSpace(InterfaceNavigateUrl))
                                {
                                    childnode.NavigateUrl = "javascript:void(0);";
                                }
                                else
                                {
                                    // A child link carries the parent's route and name, not the
                                    // child's own, plus the child's ID, all passed through
                                    // ToEncrypt.
                                    childnode.NavigateUrl = InterfaceNavigateUrl +
                                                            (InterfaceNavigateUrl.Contains("?") ? "&" : "?") +
                                                            "INTERFACE_CLASSNAME=" +
                                                            drInterface["INTERFACE_ROUTE"].ToEncrypt() +
                                                            "&INTERFACE_TABLENAME=" +
                                                            drInterface["INTERFACE_NAME"].ToEncrypt() +
                                                            "&INTERFACE_ID=" + childnode.Value.ToEncrypt();
                                }
                                // A child is kept when there is no filter, or when the catalogue's
                                // label or the child's own label contains the filter. A matching
                                // catalogue therefore keeps all its children.
                                if (string.IsNullOrWhiteSpace(obscureName) || subnode.Text.Contains(obscureName) || childnode.Text.Contains(obscureName))
                                {
                                    subnode.ChildNodes.Add(childnode);
                                }
                            }
                        }
                        // The catalogue link is set after its children are built. It carries the
                        // catalogue's own ID as INTERFACE_PID together with its route and name.
                        if (!ShowTarget || string.IsNullOrWhiteSpace(NavigateUrl))
                        {
                            subnode.NavigateUrl = "javascript:void(0);";
                        }
                        else
                        {
                            subnode.NavigateUrl = NavigateUrl + (NavigateUrl.Contains("?") ? "&" : "?") +
                                                   "INTERFACE_PID=" +
                                                   subnode.Value.ToEncrypt() + "&INTERFACE_CLASSNAME=" +
                                                   drInterface["INTERFACE_ROUTE"].ToEncrypt() +
                                                   "&INTERFACE_TABLENAME=" + drInterface["INTERFACE_NAME"].ToEncrypt();
                        }
                    }
                    // This is the second pruning level: a level-1 node is kept when unfiltered,
                    // when its label matches, or when any child survived. Leaf interfaces have no
                    // children, so only their label counts.
                    if (string.IsNullOrWhiteSpace(obscureName) || subnode.Text.Contains(obscureName) || subnode.ChildNodes.Count > 0)
                    {
                        treeNode.ChildNodes.Add(subnode);
                    }
                }
                // Controller nodes follow the same rule, so with a filter set, a controller with
                // no matching label and no surviving descendant is dropped entirely.
                if (string.IsNullOrWhiteSpace(obscureName) || treeNode.Text.Contains(obscureName) || treeNode.ChildNodes.Count > 0)
                {
                    nodes.Add(treeNode);
                }
            }
        }

        /// <summary>
        ///     获取绑定数据源
        /// </summary>
        /// <returns>绑定数据源</returns>
        public DataTable GetBindingDataSource(string AcceptVerbsType = "", string StandardType = "")
        {
            // Builds an optional WHERE clause for FillDataTable, pasting each argument raw into an
            // IN list as a comma-separated list. For example, AcceptVerbsType "1,2" and
            // StandardType "0" give "WHERE INTERFACE_ACCEPTVERBS IN (1,2) AND STANDARD_TYPE IN
            // (0)". When both are blank the clause is an empty string and the whole table is read.
            string Sql = string.Empty;
            if (!string.IsNullOrWhiteSpace(AcceptVerbsType))
            {
                Sql += (Sql == "" ? "WHERE " : " AND ") + "INTERFACE_ACCEPTVERBS IN (" + AcceptVerbsType + ")";
            }
            if (!string.IsNullOrWhiteSpace(StandardType))
            {
                Sql += (Sql == "" ? "WHERE " : " AND ") + "STANDARD_TYPE IN (" + StandardType + ")";
            }
            return FillDataTable(Sql);
        }

        #region 返回数据

        /// <summary>
        /// 返回数据集对象
        /// </summary>
        /// <param name="transaction">表操作类</param>
        /// <param name="DataType">0：接口类表 1：参数类表 2：请求类表 3：响应类表</param>
        /// <param name="InterfaceId">接口Id</param>
        /// <param name="WhereSQL">拼接sql数据集对象</param>
        /// <returns></returns>
        public static DataTable GetInterfaceDatas(Transaction transaction, int DataType, int? InterfaceId = null,
            string WhereSQL = "", string ModelState = "")
        {
            string Sql;
            // The INTERFACE_ID condition is added to WhereSQL for every kind except 1, starting
            // with Where or AND depending on whether the caller already supplied a filter. Kinds
            // 1, 4 and 5 build their own queries and never read WhereSQL.
            if (InterfaceId != null && DataType != 1)
            {
                WhereSQL += (string.IsNullOrWhiteSpace(WhereSQL) ? " Where " : " AND ") +
                            " INTERFACE_ID = " + InterfaceId;
            }
            // Kinds 0, 2 and 3 are plain reads of the interface, parameter and response tables.
            // Kinds 1, 4 and 5 return model rows. An unknown kind, or kind 4 or 5 without
            // InterfaceId, returns a new DataTable with no columns.
            switch (DataType)
            {
                case 0: //接口表
                    Sql = "SELECT * FROM PLATFORM_FRAMEWORK.T_INTERFACE " + WhereSQL;
                    return new INTERFACE(transaction).ExecuteDataTable(Sql);
                case 1: //参数表类型对象集
                    // Kind 1 first loads every model row, narrowed by ModelState when that is
                    // given as a comma list of states. Without InterfaceId, this whole table is
                    // returned unfiltered.
                    Sql = "SELECT * FROM PLATFORM_FRAMEWORK.T_INTERFACEMODEL" +
                          (string.IsNullOrWhiteSpace(ModelState)
                              ? ""
                              : " WHERE INTERFACEMODEL_STATE IN (" + ModelState + ")");
                    DataTable dtInterfaceModel = new INTERFACE(transaction).ExecuteDataTable(Sql);
                    if (InterfaceId != null)
                    {
                        // The model IDs referenced by the interface's parameters and by its
                        // responses are gathered into one table. Merge appends the second set
                        // because both results share the single INTERFACEMODEL_ID column, so the
                        // same ID can appear twice.
                        Sql = "SELECT INTERFACEMODEL_ID FROM T_INTERFACEPARAMS WHERE INTERFACE_ID = " + InterfaceId +
                              " AND INTERFACEMODEL_ID IS NOT NULL";
                        DataTable dtInterfaceParams = new INTERFACE(transaction).ExecuteDataTable(Sql);
                        //响应模型
                        Sql = "SELECT INTERFACEMODEL_ID FROM T_INTERFACERESPONSE WHERE INTERFACE_ID = " + InterfaceId +
                              " AND INTERFACEMODEL_ID IS NOT NULL";
                        dtInterfaceParams.Merge(new INTERFACE(transaction).ExecuteDataTable(Sql));
                        if (dtInterfaceParams.Rows.Count > 0)
                        {
                            // The referenced IDs are joined into a comma list and extended with
                            // every model reachable through INTERFACEMODEL_USEDID. Example:
                            // parameters point at models 10 and 12 and a field of 10 uses model
                            // 30, so the list becomes "10,12,30". The filter then keeps the model
                            // header rows whose ID is in the list and the field rows whose PID is
                            // in it.
                            string InterfaceModelIds = JoinStrFromDataTable(dtInterfaceParams, "INTERFACEMODEL_ID");
                            //获取关联对象
                            GetModelUsedIds(InterfaceModelIds, dtInterfaceModel, ref InterfaceModelIds);
                            dtInterfaceModel.DefaultView.RowFilter = "INTERFACEMODEL_ID IN (" + InterfaceModelIds +
                                                                     ") or INTERFACEMODEL_PID IN (" + InterfaceModelIds +
                                                                     ")";
                        }
                        else
                        {
                            // With no referenced models, the always-false filter "1 = 2" yields an
                            // empty table that still has the model columns.
                            dtInterfaceModel.DefaultView.RowFilter = "1 = 2";
                        }
                        // ToTable copies only the rows visible through the RowFilter, so the
                        // returned table is separate from the unfiltered one.
                        dtInterfaceModel = dtInterfaceModel.DefaultView.ToTable();
                    }
                    return dtInterfaceModel;
                case 2: //参数表
                    Sql = "SELECT * FROM PLATFORM_FRAMEWORK.T_INTERFACEPARAMS " + WhereSQL;
                    return new INTERFACE(transaction).ExecuteDataTable(Sql);
                case 3: //响应表
                    Sql = "SELECT * FROM PLATFORM_FRAMEWORK.T_INTERFACERESPONSE " + WhereSQL;
                    return new INTERFACE(transaction).ExecuteDataTable(Sql);
                case 4: //参数表类型对象集
                    // Kind 4 repeats kind 1, but only for models referenced by parameters, and it
                    // reads the model table only after a reference is found. Kind 5 below does the
                    // same for responses.
                    if (InterfaceId != null)
                    {
                        Sql = "SELECT INTERFACEMODEL_ID FROM T_INTERFACEPARAMS WHERE INTERFACE_ID = " + InterfaceId +
                              " AND INTERFACEMODEL_ID IS NOT NULL";
                        DataTable dtInterfaceParams = new INTERFACE(transaction).ExecuteDataTable(Sql);
                        if (dtInterfaceParams.Rows.Count > 0)
                        {
                            Sql = "SELECT * FROM PLATFORM_FRAMEWORK.T_INTERFACEMODEL" +
                                  (string.IsNullOrWhiteSpace(ModelState)
                                      ? ""
                                      : " WHERE INTERFACEMODEL_STATE IN (" + ModelState + ")");
                            dtInterfaceModel = new INTERFACE(transaction).ExecuteDataTable(Sql);
                            string InterfaceModelIds = JoinStrFromDataTable(dtInterfaceParams, "INTERFACEMODEL_ID");
                            //获取关联对象
                            GetModelUsedIds(InterfaceModelIds, dtInterfaceModel, ref InterfaceModelIds);
                            dtInterfaceModel.DefaultView.RowFilter = "INTERFACEMODEL_ID IN (" + InterfaceModelIds +
                                                                     ") or INTERFACEMODEL_PID IN (" + InterfaceModelIds +
                                                                     ")";
                            return dtInterfaceModel.DefaultView.ToTable();
                        }
                        else
                        {
                            // The empty result comes from the model entity's own FillDataTable
                            // with an always-false condition, so callers still get the model
                            // columns.
                            return new INTERFACEMODEL(transaction).FillDataTable("WHERE 1 = 2");
                        }
                    }
                    break;
                case 5: //响应表类型对象集
                    if (InterfaceId != null)
                    {
                        Sql = "SELECT INTERFACEMODEL_ID FROM T_INTERFACERESPONSE WHERE INTERFACE_ID = " + InterfaceId +
                              " AND INTERFACEMODEL_ID IS NOT NULL";
                        DataTable dtInterfaceParams = new INTERFACE(transaction).ExecuteDataTable(Sql);
                        if (dtInterfaceParams.Rows.Count > 0)
                        {
                            Sql = "SELECT * FROM PLATFORM_FRAMEWORK.T_INTERFACEMODEL" +
                                  (string.IsNullOrWhiteSpace(ModelState)
                                      ? ""
                                      : " WHERE INTERFACEMODEL_STATE IN (" + ModelState + ")");
                            dtInterfaceModel = new INTERFACE(transaction).ExecuteDataTable(Sql);
                            string InterfaceModelIds = JoinStrFromDataTable(dtInterfaceParams, "INTERFACEMODEL_ID");
                            //获取关联对象
                            GetModelUsedIds(InterfaceModelIds, dtInterfaceModel, ref InterfaceModelIds);
                            dtInterfaceModel.DefaultView.RowFilter = "INTERFACEMODEL_ID IN (" + InterfaceModelIds +
                                                                     ") or INTERFACEMODEL_PID IN (" + InterfaceModelIds +
                                                                     ")";
                            return dtInterfaceModel.DefaultView.ToTable();
                        }
                        else
                        {
                            return new INTERFACEMODEL(transaction).FillDataTable("WHERE 1 = 2");
                        }
                    }
                    break;
            }
            return new DataTable();
        }

        /// <summary>
        /// 获取关联模型背包对象
        /// </summary>
        /// <param name="InterfaceModelIds"></param>
        /// <param name="dtInterfaceModel"></param>
        /// <param name="ModelUsedIds"></param>
        public static void GetModelUsedIds(string InterfaceModelIds, DataTable dtInterfaceModel, ref string ModelUsedIds)
        {
            // Finds field rows of the listed models whose INTERFACEMODEL_USEDID points at another
            // model, recurses into that model, then appends the used ID, so deeper references come
            // first. Example: a list of "10", where a field of 10 uses 30 and a field of 30 uses
            // 40, grows to "10,40,30". InterfaceModelIds is a copy, so each recursion searches
            // from its own ID while every level writes to the same ref string. The chain must not
            // loop back, because nothing records visited IDs.
            if (dtInterfaceModel.Select("INTERFACEMODEL_PID IN (" + InterfaceModelIds + ") AND INTERFACEMODEL_USEDID > 0").Length > 0)
            {
                foreach (DataRow dr in dtInterfaceModel.Select("INTERFACEMODEL_PID IN (" + InterfaceModelIds + ") AND INTERFACEMODEL_USEDID > 0"))
                {
                    GetModelUsedIds(dr["INTERFACEMODEL_USEDID"].ToString(), dtInterfaceModel, ref ModelUsedIds);
                    ModelUsedIds += (ModelUsedIds == "" ? "" : ",") + dr["INTERFACEMODEL_USEDID"]?.ToString();
                }
            }
        }

        /// <summary>
        /// 获取接口模型类名
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="InterfaceId"></param>
        /// <returns></returns>
        public static string GetInterfaceClassName(Transaction transaction, string InterfaceId)
        {
            // Loads the interface with the given ID by setting INTERFACE_ID_Encrypt to the
            // ToEncrypt form, and returns an empty string when Select finds no row.
            string _ClassName = "";
            INTERFACE _INTERFACE = new INTERFACE(transaction);
            _INTERFACE.INTERFACE_ID_Encrypt = InterfaceId.ToEncrypt();
            if (_INTERFACE.Select())
            {
                _ClassName = GetInterfaceClassName(_INTERFACE);
            }
            return _ClassName;
        }

        /// <summary>
        /// 获取接口模型类名
        /// </summary>
        /// <param name="_INTERFACE"></param>
        /// <returns></returns>
        public static string GetInterfaceClassName(INTERFACE _INTERFACE)
        {
            // Returns the name that generated code uses as its class name, or an empty string. For
            // other types, it takes the first response row that references a model and uses that
            // model's name without a trailing "Model", so "OrderModel" gives "Order". A missing
            // reference, or a model that Select cannot load, leaves the result empty.
            string _ClassName = "";
            //通过INTERFACE_TYPE判断是否是标准接口，不是标准接口直接使用
            if (_INTERFACE.INTERFACE_TYPE == 0)
            {
                _ClassName = _INTERFACE.INTERFACE_ROUTE;
            }
            else
            {
                //获取响应模型
                DataTable dtModel = GetInterfaceDatas(_INTERFACE.Transaction, 3, _INTERFACE.INTERFACE_ID);
                if (dtModel.Select("INTERFACEMODEL_ID is not null").Length > 0)
                {
                    DataRow dr = dtModel.Select("INTERFACEMODEL_ID is not null")[0];
                    INTERFACEMODEL _INTERFACEMODEL = new INTERFACEMODEL(_INTERFACE.Transaction);
                    _INTERFACEMODEL.INTERFACEMODEL_ID_Encrypt = dr["INTERFACEMODEL_ID"].ToEncrypt();
                    if (_INTERFACEMODEL.Select())
                    {
                        if (_INTERFACEMODEL.INTERFACEMODEL_NAME.EndsWith("Model"))
                        {
                            // Substring drops the last five characters, the length of "Model", so
                            // a name that is exactly "Model" becomes empty.
                            _ClassName = _INTERFACEMODEL.INTERFACEMODEL_NAME.Substring(0, _INTERFACEMODEL.INTERFACEMODEL_NAME.Length - 5);
                        }
                        else
                        {
                            _ClassName = _INTERFACEMODEL.INTERFACEMODEL_NAME;
                        }
                    }
                }
            }
            return _ClassName;
        }

        /// <summary>
        /// 复制参数到新数据集内
        /// </summary>
        /// <param name="dtInterfaceParams"></param>
        /// <param name="dtParamsModel"></param>
        public static void CopyInterfaceParamsToModel(DataTable dtInterfaceParams, DataTable dtParamsModel)
        {
            // Appends one model-shaped row per parameter, in INTERFACEPARAMS_ID order, copying
            // format, name, comment, DATE_FIELD and ENUM_FIELD. IDs, parent and the other model
            // columns stay at their defaults. dtParamsModel must already have these five columns,
            // or the assignment throws.
            foreach (DataRow dr in dtInterfaceParams.Select("", "INTERFACEPARAMS_ID"))
            {
                DataRow drModel = dtParamsModel.NewRow();
                drModel["INTERFACEMODEL_FORMAT"] = dr["INTERFACEPARAMS_FORMAT"];
                drModel["INTERFACEMODEL_NAME"] = dr["INTERFACEPARAMS_NAME"];
                drModel["INTERFACEMODEL_COMMENT"] = dr["INTERFACEPARAMS_COMMENT"];
                drModel["DATE_FIELD"] = dr["DATE_FIELD"];
                drModel["ENUM_FIELD"] = dr["ENUM_FIELD"];
                dtParamsModel.Rows.Add(drModel);
            }
        }

        /// <summary>
        /// 修改参数数据集填充到模型数据集
        /// </summary>
        /// <param name="dtInterfaceParams"></param>
        public static void ChangeInterfaceParamsToModel(DataTable dtInterfaceParams)
        {
            // Renames the parameter columns in place so code written for model columns can read a
            // parameter table. The existing INTERFACEMODEL_ID column must be removed first,
            // because a DataTable rejects the duplicate name that renaming INTERFACEPARAMS_ID
            // would otherwise create. A second call fails, because the INTERFACEPARAMS_ columns no
            // longer exist.
            dtInterfaceParams.Columns.Remove("INTERFACEMODEL_ID");
            dtInterfaceParams.Columns["INTERFACEPARAMS_ID"].ColumnName = "INTERFACEMODEL_ID";
            dtInterfaceParams.Columns["INTERFACEPARAMS_FORMAT"].ColumnName = "INTERFACEMODEL_FORMAT";
            dtInterfaceParams.Columns["INTERFACEPARAMS_NAME"].ColumnName = "INTERFACEMODEL_NAME";
            dtInterfaceParams.Columns["INTERFACEPARAMS_COMMENT"].ColumnName = "INTERFACEMODEL_COMMENT";
            dtInterfaceParams.Columns["INTERFACEPARAMS_REQUIRED"].ColumnName = "INTERFACEMODEL_REQUIRED";
        }

        /// <summary>
        /// 设置对象层级结构
        /// </summary>
        /// <param name="dtInterfaceModel"></param>
        /// <param name="InterfaceModelId"></param>
        /// <param name="ModelLevel"></param>
        public static void SetInterfaceModelLevel(DataTable dtInterfaceModel, string InterfaceModelId, int ModelLevel = 1)
        {
            // Adds three helper columns when they are absent: parent name, the name of a
            // referenced model, and nesting level. It then sets the level of the given model row
            // and of its field rows, and recurses into each model a field points at, with the
            // level raised by one.
            if (!dtInterfaceModel.Columns.Contains("INTERFACEMODEL_PNAME"))
            {
                dtInterfaceModel.Columns.Add("INTERFACEMODEL_PNAME", typeof(string));
            }
            if (!dtInterfaceModel.Columns.Contains("InterfaceObjectName"))
            {
                dtInterfaceModel.Columns.Add("InterfaceObjectName", typeof(string));
            }
            if (!dtInterfaceModel.Columns.Contains("ModelLevel"))
            {
                dtInterfaceModel.Columns.Add("ModelLevel", typeof(int));
            }
            // The given ID must exist in the table; otherwise Select returns no rows and indexing
            // [0] throws.
            DataRow drInterfaceModel = dtInterfaceModel.Select("INTERFACEMODEL_ID = " + InterfaceModelId)[0];
            drInterfaceModel["ModelLevel"] = ModelLevel;
            foreach (DataRow dr in dtInterfaceModel.Select("INTERFACEMODEL_PID = " + InterfaceModelId))
            {
                // Fields take their owning model's level, not one more. Example: model 10 at level
                // 1 with a field that uses model 30 gives that field level 1 and 30's name as
                // InterfaceObjectName; model 30 and its fields then get level 2.
                dr["INTERFACEMODEL_PNAME"] = drInterfaceModel["INTERFACEMODEL_NAME"];
                dr["ModelLevel"] = ModelLevel;
                if (!string.IsNullOrWhiteSpace(dr["INTERFACEMODEL_USEDID"].ToString()))
                {
                    // A USEDID that is set but not present in the table is skipped without error,
                    // so a reference only counts when that model was loaded. As in
                    // GetModelUsedIds, the references must not form a loop.
                    if (dtInterfaceModel.Select("INTERFACEMODEL_ID = " + dr["INTERFACEMODEL_USEDID"]?.ToString()).Length > 0)
                    {
                        DataRow drUsedModel = dtInterfaceModel.Select("INTERFACEMODEL_ID = " + dr["INTERFACEMODEL_USEDID"]?.ToString())[0];
                        dr["InterfaceObjectName"] = drUsedModel["INTERFACEMODEL_NAME"];
                        SetInterfaceModelLevel(dtInterfaceModel, dr["INTERFACEMODEL_USEDID"].ToString(), ModelLevel + 1);
                    }
                }
            }
        }

        /// <summary>
        /// 组合成指定符号隔开的字符串
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public static string JoinStrFromDataTable(DataTable dataTable, string FieldName, string SeparateStr = ",", string SortStr = "")
        {
            // Joins the non-empty values of FieldName with SeparateStr, sorted by SortStr when
            // that is given. DBNull prints as an empty string and is skipped, so values 3, null, 5
            // give "3,5", and an empty table gives "".
            string result = "";
            foreach (DataRow dr in dataTable.Select("", SortStr))
            {
                if (dr[FieldName].ToString() != "")
                {
                    result += (result == "" ? "" : SeparateStr) + dr[FieldName]?.ToString();
                }
            }
            return result;
        }

        #endregion

        #region 参数模型类代码

        /// <summary>
        ///     解析接口模型参数
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="drModelField"></param>
        /// <param name="StartIndex"></param>
        /// <param name="AdvancedConfig"></param>
        public static void BuildModels(StringBuilder stringBuilder, DataRow drModelField, int StartIndex = 0, JObject AdvancedConfig = null)
        {
            // Rows with a DateFormat become string properties, matching SetObjectToModel, which
            // reads such columns with ToString(). Other rows map INTERFACEMODEL_FORMAT through
            // TransferDataType. The property is named after ColumnResponseRename, and DataSummary
            // 1 or 2 appends the total-value or total-count label to the comment.
            string ColumnFormat = drModelField["DateFormat"].ToString() != ""
                ? "string"
                : CommonHelper.TransferDataType(drModelField["INTERFACEMODEL_FORMAT"].ToString());
            string ColumnName = drModelField["ColumnResponseRename"].ToString();
            string ColumnComments = drModelField["INTERFACEMODEL_COMMENT"].ToString();
            switch (drModelField["DataSummary"].ToString())
            {
                case "1":
                    ColumnComments += "合计值";
                    break;
                case "2":
                    ColumnComments += "总数量";
                    break;
            }
            BuildModels(stringBuilder, ColumnName, ColumnFormat, ColumnComments, StartIndex);
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "/**/");
            if (AdvancedConfig != null && AdvancedConfig[drModelField["INTERFACEMODEL_NAME"].ToString()] != null)
            {
                // AdvancedConfig is keyed by the original INTERFACEMODEL_NAME, and its value is a
                // JSON array that JsonHelper turns into rows with ResponseRename and
                // ResponseComments. Each row adds another property of TransferDataType("1"),
                // matching the CASE WHEN columns that BuildSQLString adds and the decimal parsing
                // that SetObjectToModel emits for the same key.
                foreach (DataRow drResponse in JsonHelper.JsonToDataTable(AdvancedConfig[drModelField["INTERFACEMODEL_NAME"].ToString()].ToString()).Rows)
                {
                    BuildModels(stringBuilder,
                        drResponse["ResponseRename"].ToString(), CommonHelper.TransferDataType("1"),
                        drResponse["ResponseComments"].ToString(), StartIndex);
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "/**/");
                }
            }
        }

        /// <summary>
        ///     解析接口模型参数
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="ColumnName"></param>
        /// <param name="ColumnFormat"></param>
        /// <param name="ColumnComments"></param>
        /// <param name="StartIndex"></param>
        public static void BuildModels(StringBuilder stringBuilder, string ColumnName, string ColumnFormat,
            string ColumnComments, int StartIndex = 0)
        {
            // Emits one [DataMember] property inside a #region. It has an underscore-prefixed
            // backing field initialised to null, a summary from BuildCodeSummary, a getter, and a
            // setter that assigns only when the value differs. Indentation runs from StartIndex to
            // StartIndex + 3 tabs. For the name "Amount", the field is "_Amount" and the property
            // "public <format> Amount".
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "#region " + ColumnName + " " +
                                     ColumnComments);
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + ColumnFormat + " _" + ColumnName + " = null;");
            CommonHelper.BuildCodeSummary(stringBuilder, ColumnComments, StartIndex);
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "[DataMember]");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "public " + ColumnFormat + " " +
                                     ColumnName);
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "{");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 1) + "get { return _" + ColumnName + "; }");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 1) + "set");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 1) + "{");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 2) + "if (_" + ColumnName + " != value)");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 2) + "{");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 3) + "_" + ColumnName + " = value;" + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 2) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "#endregion");
        }

        /// <summary>
        /// 保存参数数据
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="drInterfaceModels"></param>
        /// <param name="InterfaceModel_PID"></param>
        /// <param name="AdvancedConfig"></param>
        public static void SaveModelToOracle(Transaction transaction, DataRow[] drInterfaceModels, int? InterfaceModel_PID, JObject AdvancedConfig = null)
        {
            //插入模型内容
            foreach (DataRow dr in drInterfaceModels)
            {
                // Inserts one model row per source row on the given transaction, all under
                // InterfaceModel_PID. The saved name is ColumnResponseRename, while ColumnName
                // keeps the original name, which is the key for AdvancedConfig.
                string ColumnName = dr["INTERFACEMODEL_NAME"].ToString();
                string ColumnComments = dr["INTERFACEMODEL_COMMENT"].ToString();
                INTERFACEMODEL _INTERFACEMODEL = new INTERFACEMODEL(transaction);
                _INTERFACEMODEL.INTERFACEMODEL_PID = InterfaceModel_PID;
                // Rows with a DateFormat are stored with format 0 whatever their source format,
                // just as BuildModels emits them as string properties.
                _INTERFACEMODEL.INTERFACEMODEL_FORMAT =
                    dr["DateFormat"].ToString() != "" ? 0 : dr["INTERFACEMODEL_FORMAT"].TryParseToShort();
                _INTERFACEMODEL.INTERFACEMODEL_NAME = dr["ColumnResponseRename"].ToString();
                // For DataSummary 1 or 2, the comment keeps only the text before the first ASCII
                // or full-width parenthesis and appends the total or count label, so
                // "Amount(yuan)" becomes "Amount" plus the label. Any other value keeps the
                // comment whole.
                switch (dr["DataSummary"].TryParseToInt())
                {
                    case 1:
                        _INTERFACEMODEL.INTERFACEMODEL_COMMENT = ColumnComments.Split('(')[0].Split('（')[0] + "合计值";
                        break;
                    case 2:
                        _INTERFACEMODEL.INTERFACEMODEL_COMMENT = ColumnComments.Split('(')[0].Split('（')[0] + "总数量";
                        break;
                    default:
                        _INTERFACEMODEL.INTERFACEMODEL_COMMENT = ColumnComments;
                        break;
                }
                _INTERFACEMODEL.DATE_FIELD = dr["DATE_FIELD"].TryParseToShort();
                // Only rows whose DataSummary parses below 1 copy ENUM_FIELD; summary rows leave
                // it unset.
                if (dr["DataSummary"].TryParseToInt() < 1)
                {
                    _INTERFACEMODEL.ENUM_FIELD = dr["ENUM_FIELD"].ToString();
                }
                _INTERFACEMODEL.Insert();
                if (AdvancedConfig != null && AdvancedConfig[ColumnName] != null)
                {
                    // Each AdvancedConfig entry becomes a sibling row with format 1 under the same
                    // parent, matching the extra properties that BuildModels generates for the
                    // same key.
                    foreach (DataRow drResponse in JsonHelper.JsonToDataTable(AdvancedConfig[ColumnName].ToString()).Rows)
                    {
                        _INTERFACEMODEL = new INTERFACEMODEL(transaction);
                        _INTERFACEMODEL.INTERFACEMODEL_PID = InterfaceModel_PID;
                        _INTERFACEMODEL.INTERFACEMODEL_FORMAT = 1;
                        _INTERFACEMODEL.INTERFACEMODEL_NAME = drResponse["ResponseRename"].ToString();
                        _INTERFACEMODEL.INTERFACEMODEL_COMMENT = drResponse["ResponseComments"].ToString();
                        _INTERFACEMODEL.Insert();
                    }
                }
            }
        }

        #endregion

        #region 生成代码

        /// <summary>
        /// 处理请求参数部分
        /// </summary>
        /// <param name="drParamsList"></param>
        /// <param name="drResponseList"></param>
        /// <param name="HeaderRequest"></param>
        /// <param name="Parameters"></param>
        /// <param name="HeaderStr"></param>
        /// <param name="ParamsStr"></param>
        /// <param name="ParamsLogStr"></param>
        /// <param name="ParamsHelperStr"></param>
        /// <param name="SortStr"></param>
        /// <param name="IsStringParams"></param>
        /// <param name="StartIndex"></param>
        public static void BuildInterfaceParams(DataRow[] drParamsList, DataRow[] drResponseList,
            string HeaderRequest, Dictionary<string, string> Parameters, ref string HeaderStr, ref string ParamsStr,
            ref string ParamsLogStr, ref string ParamsHelperStr, ref string SortStr, bool IsStringParams = false, int StartIndex = 3)
        {
            // CurrentLineCount counts the parameters on the current line of the generated
            // signature and starts at 2 to cover what the caller already wrote. CurrentLineCount2
            // does the same for the log text. Every ref string is appended to, never reset, so the
            // caller decides its starting content.
            int CurrentLineCount = 2, CurrentLineCount2 = 0;
            foreach (DataRow drParams in drParamsList)
            {
                //判断是否在头文件里面，是则添加到头文件中
                if (!string.IsNullOrWhiteSpace(HeaderRequest))
                {
                    // Wrapping both sides in commas matches whole names only: HeaderRequest
                    // "Token,UserId" with HEADER_FIELD "UserId" tests ",Token,UserId," for
                    // ",UserId," and matches, while "Id" would not. A matching parameter gets a
                    // line that reassigns it from the header of that name. The header is read as
                    // an int for format 1, unless IsStringParams forces strings.
                    if (("," + HeaderRequest + ",").Contains("," + drParams["HEADER_FIELD"]?.ToString() + ","))
                    {
                        string headerMethod = "GetStringHeader";
                        if (!IsStringParams && drParams["INTERFACEMODEL_FORMAT"].TryParseToInt() == 1)
                        {
                            headerMethod = "GetIntHeader";
                        }
                        HeaderStr += CommonHelper.GetTabChar(StartIndex) + drParams["ColumnParamsRename"]?.ToString() + " = " + headerMethod + "(\"" + drParams["HEADER_FIELD"]?.ToString() + "\", " +
                                     drParams["ColumnParamsRename"]?.ToString() + ");\r\n";
                    }
                }
                //排序
                if (drParams["DATE_FIELD"].TryParseToInt() == 1 && drParams["SEARCH_FIELD"].ToString() != "")
                {
                    // Once the count reaches four, the separator carries a line break. Trace from
                    // 2: items one and two join the first line with ", " and raise the count to 4.
                    // Item three starts a new line and resets the count to 0. Items four to seven
                    // then stay on that line.
                    if (CurrentLineCount >= 4)
                    {
                        ParamsHelperStr += ",\r\n" + CommonHelper.GetTabChar(StartIndex + 2) +
                                           drParams["SEARCH_FIELD"]?.ToString();
                        ParamsStr += ",\r\n" + CommonHelper.GetTabChar(StartIndex);
                    }
                    else
                    {
                        // ParamsHelperStr always gets a leading comma, so it must follow an
                        // argument the caller has already written. ParamsStr skips the separator
                        // while it is empty.
                        ParamsHelperStr += ", " + drParams["SEARCH_FIELD"]?.ToString();
                        ParamsStr += (ParamsStr == "" ? "" : ", ");
                    }
                    // A date field with SEARCH_FIELD becomes a start/end pair of string parameters
                    // defaulting to "". SEARCH_FIELD must hold two comma-separated names, or
                    // Split(',')[1] throws, and Parameters.Add throws on a name that is already a
                    // key. The pair counts as two items toward the line break and always forces
                    // the next log item onto a new line.
                    Parameters.Add(drParams["SEARCH_FIELD"].ToString().Split(',')[0],
                        drParams["INTERFACEMODEL_COMMENT"].ToString() + "(开始时间)");
                    Parameters.Add(drParams["SEARCH_FIELD"].ToString().Split(',')[1],
                        drParams["INTERFACEMODEL_COMMENT"].ToString() + "(结束时间)");
                    ParamsStr += "string " + drParams["SEARCH_FIELD"].ToString().Split(',')[0] + " = \"\", string " +
                                 drParams["SEARCH_FIELD"].ToString().Split(',')[1] + " = \"\"";
                    if (CurrentLineCount2 >= 2)
                    {
                        ParamsLogStr += "，\" +\r\n" + CommonHelper.GetTabChar(StartIndex + 1) + "\"";
                    }
                    else
                    {
                        ParamsLogStr += (ParamsLogStr == "" ? "" : "，");
                    }
                    // The log text is a fragment of a generated string literal. 【" + name + "】
                    // closes and reopens the quotes so the runtime value lands between the
                    // brackets. For a pair, the comma in SEARCH_FIELD becomes + "," + so both
                    // values are shown.
                    ParamsLogStr += drParams["INTERFACEMODEL_COMMENT"]?.ToString() + "【\" + " +
                                    drParams["SEARCH_FIELD"].ToString().Replace(",", " + \",\" + ") + " + \"】";
                    CurrentLineCount = CurrentLineCount >= 4 ? 0 : CurrentLineCount + 2;
                    CurrentLineCount2 = 2;
                    continue;
                }
                // Ordinary parameters use the same line-break rule as ranges but count as one item
                // each.
                if (CurrentLineCount >= 4)
                {
                    ParamsHelperStr += ",\r\n" + CommonHelper.GetTabChar(StartIndex + 2) +
                                       drParams["ColumnParamsRename"]?.ToString();
                    ParamsStr += ",\r\n" + CommonHelper.GetTabChar(StartIndex);
                }
                else
                {
                    ParamsHelperStr += ", " + drParams["ColumnParamsRename"]?.ToString();
                    ParamsStr += (ParamsStr == "" ? "" : ", ");
                }
                Parameters.Add(drParams["ColumnParamsRename"].ToString(), drParams["INTERFACEMODEL_COMMENT"].ToString());
                // Each ordinary parameter is emitted as string Name = "default", with
                // ParamsDefaultValue inserted verbatim inside the quotes.
                ParamsStr += "string " + drParams["ColumnParamsRename"]?.ToString() + " = \"" + drParams["ParamsDefaultValue"]?.ToString() + "\"";
                // For log items the count rises 0, 1, 2, and the item met at 2 starts a new
                // literal line and resets the count to 0. The first line therefore holds two items
                // and later lines three.
                if (CurrentLineCount2 >= 2)
                {
                    ParamsLogStr += "，\" +\r\n" + CommonHelper.GetTabChar(StartIndex + 1) + "\"";
                }
                else
                {
                    ParamsLogStr += (ParamsLogStr == "" ? "" : "，");
                }
                // The log label drops any ASCII or full-width parenthesised tail, so "Type（code）"
                // is logged as "Type".
                string tempColumnComments = drParams["INTERFACEMODEL_COMMENT"].ToString().Split('(')[0]
                    .Split('（')[0];
                ParamsLogStr += tempColumnComments + "【\" + " +
                                drParams["ColumnParamsRename"]?.ToString() +
                                " + \"】";
                CurrentLineCount = CurrentLineCount >= 4 ? 0 : CurrentLineCount + 1;
                CurrentLineCount2 = CurrentLineCount2 >= 2 ? 0 : CurrentLineCount2 + 1;
            }
            // Ends the signature fragment with a trailing comma, plus a line break when more than
            // one item sits on the current line, so the caller's next parameter can follow
            // directly.
            ParamsStr += "," + (CurrentLineCount > 1 ? "\r\n" + CommonHelper.GetTabChar(StartIndex) : "");
            //排序
            foreach (DataRow drResponse in drResponseList)
            {
                // Response columns with OrderByType 1 sort ascending and 2 descending. They are
                // joined in row order onto any existing SortStr, so Name and then Amount
                // descending give "Name,Amount desc". Other values are ignored.
                switch (drResponse["OrderByType"].TryParseToInt())
                {
                    case 1:
                        SortStr += (string.IsNullOrWhiteSpace(SortStr) ? "" : ",") + drResponse["ColumnResponseRename"]?.ToString();
                        break;
                    case 2:
                        SortStr += (string.IsNullOrWhiteSpace(SortStr) ? "" : ",") + drResponse["ColumnResponseRename"]?.ToString() + " desc";
                        break;
                }
            }
        }

        /// <summary>
        /// 构建帮助类参数
        /// </summary>
        /// <param name="dataRows"></param>
        /// <param name="Parameters"></param>
        /// <param name="ParamsStr"></param>
        /// <param name="StartIndex"></param>
        public static void BuildHelperParams(DataRow[] dataRows, Dictionary<string, string> Parameters, ref string ParamsStr, int StartIndex = 3)
        {
            // Builds a signature with no default values. The separator is chosen before the row is
            // examined: a line break once LineCount reaches 4, otherwise ", " unless ParamsStr is
            // still empty. A date range emits "string StartDate, string EndDate" from SEARCH_FIELD
            // "StartDate,EndDate" and advances LineCount by two. Each name also goes into
            // Parameters, which throws on a repeated key.
            int LineCount = 0;
            foreach (DataRow drInterfaceModel in dataRows)
            {
                ParamsStr += (LineCount >= 4 ? ",\r\n" + CommonHelper.GetTabChar(StartIndex) : ParamsStr == "" ? "" : ", ");
                if (drInterfaceModel["DATE_FIELD"].TryParseToInt() == 1 && drInterfaceModel["SEARCH_FIELD"].ToString() != "")
                {
                    Parameters.Add(drInterfaceModel["SEARCH_FIELD"].ToString().Split(',')[0],
                        drInterfaceModel["INTERFACEMODEL_COMMENT"].ToString() + "(开始时间)");
                    Parameters.Add(drInterfaceModel["SEARCH_FIELD"].ToString().Split(',')[1],
                        drInterfaceModel["INTERFACEMODEL_COMMENT"].ToString() + "(结束时间)");
                    ParamsStr += "string " + drInterfaceModel["SEARCH_FIELD"].ToString().Replace(",", ", string ");
                    LineCount = LineCount >= 4 ? 0 : LineCount + 2;
                }
                else
                {
                    Parameters.Add(drInterfaceModel["ColumnParamsRename"].ToString(),
                        drInterfaceModel["INTERFACEMODEL_COMMENT"].ToString());
                    ParamsStr += "string " + drInterfaceModel["ColumnParamsRename"]?.ToString();
                    LineCount = LineCount >= 4 ? 0 : LineCount + 1;
                }
            }
        }

        /// <summary>
        /// 构建对象查询SQL拼接方法
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="drInterfaceModels"></param>
        /// <param name="StartIndex"></param>
        public static void BuildSearchParams(StringBuilder stringBuilder, DataRow[] drInterfaceModels, int StartIndex = 0)
        {
            // Emits code that declares WhereSQL and RowFilterSQL and then, for each field, an if
            // block that appends an AND condition when the matching argument is given. Every
            // condition starts with " AND ", which relies on the SELECT from BuildSQLString
            // placing {0} after "1 = 1" or after RelateSQL.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "string WhereSQL = \"\", RowFilterSQL = \"\";");
            foreach (DataRow drModelField in drInterfaceModels)
            {
                // The alias A. is used for ModelDataType "1" and B. for anything else, but only in
                // the IN conditions below; the date conditions use the bare column name.
                string TableAlias = drModelField["ModelDataType"].ToString() == "1" ? "A." : "B.";
                stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "//查询" +
                                         drModelField["INTERFACEMODEL_COMMENT"]?.ToString());
                //时间类型
                if (drModelField["DATE_FIELD"].TryParseToInt() == 1)
                {
                    // For a date field with SEARCH_FIELD, the first name is the lower bound and
                    // each later name an upper bound. Format 1 compares the first eight characters
                    // of the column with a yyyyMMdd string. Format 2 compares with TO_DATE of the
                    // argument's date part. Other formats compare quoted strings.
                    if (!string.IsNullOrWhiteSpace(drModelField["SEARCH_FIELD"].ToString()))
                    {
                        string ModelField = drModelField["SEARCH_FIELD"].ToString();
                        for (int i = 0; i < ModelField.Split(',').Length; i++)
                        {
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "if (!string.IsNullOrWhiteSpace(" +
                                                     ModelField.Split(',')[i] + "))");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "{");
                            switch (drModelField["INTERFACEMODEL_FORMAT"].TryParseToInt())
                            {
                                case 1:
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(1 + StartIndex) +
                                                             "WhereSQL += \" AND SUBSTR(" +
                                                             drModelField["INTERFACEMODEL_NAME"]?.ToString() +
                                                             ",1,8) " + (i == 0 ? ">=" : "<=") + " \" +");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(2 + StartIndex) + "DateTime.Parse(" +
                                                             ModelField.Split(',')[i] +
                                                             ").ToString(\"yyyyMMdd\");");
                                    break;
                                // Example for format 2 with field CREATE_DATE and SEARCH_FIELD
                                // "StartDate,EndDate": the output appends " AND CREATE_DATE >=
                                // TO_DATE('" + StartDate.Split(' ')[0] + "','YYYY/MM/DD')". For
                                // EndDate it uses < and + 1 instead, so the whole end day is
                                // included.
                                case 2:
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(1 + StartIndex) +
                                                             "WhereSQL += \" AND " + drModelField["INTERFACEMODEL_NAME"]?.ToString() +
                                                             " " + (i == 0 ? ">=" : "<") + " TO_DATE('\" +");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(2 + StartIndex) + ModelField.Split(',')[i] +
                                                             ".Split(' ')[0] + \"','YYYY/MM/DD')" + (i == 0 ? "" : " + 1") + "\";");
                                    break;
                                default:
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(1 + StartIndex) +
                                                             "WhereSQL += \" AND " + drModelField["INTERFACEMODEL_NAME"]?.ToString() +
                                                             " " + (i == 0 ? ">=" : "<=") + " '\" + " + ModelField.Split(',')[i] +
                                                             " + \"'\";");
                                    break;
                            }
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "}");
                        }
                    }
                    else
                    {
                        // A date field without SEARCH_FIELD becomes a single equality test on its
                        // own parameter. ParamsFormat 1 guards the test with != null, and any
                        // other value with IsNullOrWhiteSpace.
                        if (drModelField["ParamsFormat"].TryParseToInt() == 1)
                        {
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "if (" +
                                                    drModelField["ColumnParamsRename"]?.ToString() + " != null)");
                        }
                        else
                        {
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "if (!string.IsNullOrWhiteSpace(" + drModelField["ColumnParamsRename"]?.ToString() + "))");
                        }
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "{");
                        switch (drModelField["INTERFACEMODEL_FORMAT"].TryParseToInt())
                        {
                            case 1:
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(1 + StartIndex) +
                                                         "WhereSQL += \" AND SUBSTR(" +
                                                         drModelField["INTERFACEMODEL_NAME"]?.ToString() +
                                                         ",1,8) = \" +");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(2 + StartIndex) + "DateTime.Parse(" +
                                                         drModelField["ColumnParamsRename"]?.ToString() +
                                                         ").ToString(\"yyyyMMdd\");");
                                break;
                            case 2:
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(1 + StartIndex) +
                                                         "WhereSQL += \" AND " +
                                                         drModelField["INTERFACEMODEL_NAME"]?.ToString() +
                                                         " = TO_DATE('\" +");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(2 + StartIndex) +
                                                         drModelField["ColumnParamsRename"]?.ToString() +
                                                         ".Split(' ')[0] + \"','YYYY/MM/DD')\";");
                                break;
                            default:
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(1 + StartIndex) +
                                                         "WhereSQL += \" AND " +
                                                         drModelField["INTERFACEMODEL_NAME"]?.ToString() +
                                                         " = '\" + " +
                                                         drModelField["ColumnParamsRename"]?.ToString() +
                                                         " + \"'\";");
                                break;
                        }
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "}");
                    }
                    // continue skips the IN-list handling that non-date fields use.
                    continue;
                }
                if (drModelField["ParamsFormat"].TryParseToInt() == 1)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "if (" +
                                            drModelField["ColumnParamsRename"]?.ToString() + " != null)");
                }
                else
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "if (!string.IsNullOrWhiteSpace(" + drModelField["ColumnParamsRename"]?.ToString() + "))");
                }
                // Non-date fields filter with IN on the comma-separated argument. Format 1 pastes
                // the values unquoted, while other formats quote each value through Replace, so
                // "a,b" becomes IN ('a', 'b').
                if (drModelField["INTERFACEMODEL_FORMAT"].TryParseToInt() == 1)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "{");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 1) + "WhereSQL += \" AND " +
                                             TableAlias + drModelField["INTERFACEMODEL_NAME"]?.ToString() + " IN (\" + " +
                                             drModelField["ColumnParamsRename"]?.ToString() + " + \")\";");
                }
                else
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "{");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 1) + "WhereSQL += \" AND " +
                                             TableAlias + drModelField["INTERFACEMODEL_NAME"]?.ToString() +
                                             " IN ('\" + " + drModelField["ColumnParamsRename"]?.ToString() +
                                             ".Replace(\",\", \"', '\") + \"')\";");
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "}");
            }
        }

        /// <summary>
        /// 构建对象查询方法
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="drInterfaceModels"></param>
        /// <param name="HasSummary"></param>
        /// <param name="HostTableName"></param>
        /// <param name="SubTableName"></param>
        /// <param name="RelateSQL"></param>
        /// <param name="GroupByStr"></param>
        /// <param name="StartIndex"></param>
        public static void BuildSQLString(StringBuilder stringBuilder, DataRow[] drInterfaceModels, bool HasSummary, string HostTableName, string SubTableName, string RelateSQL, string GroupByStr, int StartIndex = 0, JObject AdvancedConfig = null)
        {
            // Emits a string.Format call whose verbatim template holds the whole SELECT, with {0}
            // filled by the WhereSQL that BuildSearchParams generates. Index puts a line break
            // before every fifth selected column.
            int Index = 0;
            stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "string SQLString = string.Format(@\"SELECT ");
            foreach (DataRow drInterfaceModel in drInterfaceModels)
            {
                // A column is a summary when it has a DateFormat or a DataSummary above 0.
                // FieldName gets the prefix A. for ModelDataType "1", B. for "2", and none
                // otherwise.
                bool isSummary = drInterfaceModel["DateFormat"].TryParseToInt() > 0 || drInterfaceModel["DataSummary"].TryParseToInt() > 0;
                string FieldName = (drInterfaceModel["ModelDataType"].ToString() == "1" ? "A." : drInterfaceModel["ModelDataType"].ToString() == "2" ? "B." : "") + drInterfaceModel["INTERFACEMODEL_NAME"]?.ToString();
                // When HasSummary is set, every non-summary column goes into GROUP BY, with a line
                // break once the number of entries already there is a multiple of five. GroupByStr
                // is used only to write the GROUP BY clause below.
                if (HasSummary && !isSummary)
                {
                    GroupByStr += (GroupByStr == "" ? "" : "," + (GroupByStr.Split(',').Length % 5 == 0 ? "\r\n" + CommonHelper.GetTabChar(StartIndex + 2) : "")) + FieldName;
                }
                // For example, the first column gets a line break with no comma, columns two to
                // five a bare comma, and column six a comma and a line break.
                if (Index % 5 == 0)
                {
                    stringBuilder.Append((Index > 0 ? "," : "") +
                                         "\r\n" + CommonHelper.GetTabChar(StartIndex + 2));
                }
                else
                {
                    stringBuilder.Append(",");
                }
                Index++;
                string SQLString = "";
                if (isSummary)
                {
                    // For date grouping, format 2 columns are used as they are and other formats
                    // are first converted from text with TO_DATE. DateFormat 1 truncates to the
                    // day, 2 formats as year-month and 3 as year. The same expression is added to
                    // GROUP BY even when HasSummary is false.
                    if (drInterfaceModel["DateFormat"].TryParseToInt() > 0)
                    {
                        string ModelValue = "";
                        if (drInterfaceModel["INTERFACEMODEL_FORMAT"].TryParseToInt() == 2)
                        {
                            ModelValue = FieldName;
                        }
                        else
                        {
                            ModelValue = "TO_DATE(" + FieldName + ",'YYYY/MM/DD HH24:MI:SS')";
                        }
                        switch (drInterfaceModel["DateFormat"].TryParseToInt())
                        {
                            case 1:
                                SQLString = "TRUNC(" + ModelValue + ") AS " + drInterfaceModel["ColumnResponseRename"]?.ToString();
                                GroupByStr += (GroupByStr == "" ? "" : ",") + "TRUNC(" + ModelValue + ")";
                                break;
                            case 2:
                                SQLString = "TO_CHAR(" + ModelValue + ",'YYYY-MM') AS " +
                                            drInterfaceModel["ColumnResponseRename"]?.ToString();
                                GroupByStr += (GroupByStr == "" ? "" : ",") + "TO_CHAR(" + ModelValue + ",'YYYY-MM')";
                                break;
                            case 3:
                                SQLString = "TO_CHAR(" + ModelValue + ",'YYYY') AS " + drInterfaceModel["ColumnResponseRename"]?.ToString();
                                GroupByStr += (GroupByStr == "" ? "" : ",") + "TO_CHAR(" + ModelValue + ",'YYYY')";
                                break;
                        }
                    }
                    else
                    {
                        // DataSummary "1" sums the column, and any other summary value counts it;
                        // the result is aliased as ColumnResponseRename.
                        SQLString =
                            (drInterfaceModel["DataSummary"].ToString() == "1" ? "SUM" : "COUNT") +
                            "(" + FieldName + ") AS " + drInterfaceModel["ColumnResponseRename"]?.ToString();
                    }
                }
                else if (drInterfaceModel["INTERFACEMODEL_NAME"].ToString() != drInterfaceModel["ColumnResponseRename"].ToString())
                {
                    // A non-summary column gets an AS alias only when its response name differs
                    // from the column name.
                    SQLString = FieldName + " AS " + drInterfaceModel["ColumnResponseRename"]?.ToString();
                }
                else
                {
                    SQLString = FieldName;
                }
                stringBuilder.Append(SQLString);
                //参数化响应
                if (AdvancedConfig != null && AdvancedConfig[drInterfaceModel["INTERFACEMODEL_NAME"].ToString()] != null)
                {
                    // Each AdvancedConfig entry for this column adds one conditional aggregate.
                    // Example: DataSummary 2, FieldName A.STATE and the entry {ResponseValue "1",
                    // ResponseRename "StateOne"} give COUNT(CASE WHEN A.STATE = '1' THEN A.STATE
                    // END) AS StateOne. Index is held at 5, so each such column, and the next
                    // ordinary column, starts on a new line.
                    Index = 5;
                    foreach (DataRow dataRow in JsonHelper.JsonToDataTable(AdvancedConfig[drInterfaceModel["INTERFACEMODEL_NAME"].ToString()].ToString()).Rows)
                    {
                        if (Index % 5 == 0)
                        {
                            stringBuilder.Append((Index > 0 ? "," : "") +
                                                 "\r\n" + CommonHelper.GetTabChar(StartIndex + 2));
                        }
                        else
                        {
                            stringBuilder.Append(",");
                        }
                        SQLString = (drInterfaceModel["DataSummary"].ToString() == "1" ? "SUM" : "COUNT") +
                                    "(CASE WHEN " + FieldName + " = '" + dataRow["ResponseValue"]?.ToString() +
                                    "' THEN " + FieldName + " END) AS " + dataRow["ResponseRename"]?.ToString();
                        stringBuilder.Append(SQLString);
                        Index = 5;
                    }
                }
            }
            // A trailing space and a line break end the column list before FROM.
            stringBuilder.Append(" \r\n");
            // With a sub table, FROM lists host A and sub B, and WHERE starts with RelateSQL,
            // which has to join the two. Without one, WHERE starts with 1 = 1. {0} follows
            // directly in both cases, and GROUP BY is written only when GroupByStr is non-empty,
            // with the string.Format call closed after it.
            if (!string.IsNullOrWhiteSpace(SubTableName))
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 1) + "FROM ");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 2) + HostTableName + " A,");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 2) + SubTableName + " B ");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 1) + "WHERE ");
                if (!string.IsNullOrWhiteSpace(GroupByStr))
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 2) + RelateSQL + "{0} ");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 1) + "GROUP BY ");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 2) + GroupByStr + "\", WhereSQL);");
                }
                else
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 2) + RelateSQL + "{0}\", WhereSQL);");
                }
            }
            else
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 1) + "FROM ");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 2) + HostTableName + " A ");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 1) + "WHERE ");
                if (!string.IsNullOrWhiteSpace(GroupByStr))
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 2) + "1 = 1{0} ");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 1) + "GROUP BY ");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 2) + GroupByStr + "\", WhereSQL);");
                }
                else
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 2) + "1 = 1{0}\", WhereSQL);");
                }
            }
        }

        /// <summary>
        /// 对象table赋值到model
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="drInterfaceModels"></param>
        /// <param name="ModelName"></param>
        /// <param name="DataRowName"></param>
        /// <param name="StartIndex"></param>
        public static void SetObjectToModel(StringBuilder stringBuilder, DataRow[] drInterfaceModels, string ModelName, string DataRowName, int StartIndex = 4, JObject AdvancedConfig = null)
        {
            // Emits assignments from the result-row column named ColumnResponseRename into the
            // model property of that name. When there is no DateFormat, format 1 reads through
            // TryParseToDecimal and format 2 through TryParseToDateTime, each guarded so an empty
            // value leaves the property untouched. Everything else, including DateFormat columns,
            // is assigned through ToString().
            foreach (DataRow drInterfaceModel in drInterfaceModels)
            {
                string ModelField = drInterfaceModel["INTERFACEMODEL_NAME"].ToString();
                string ResponseName = drInterfaceModel["ColumnResponseRename"].ToString();
                string TryParse = "ToString()";
                if (drInterfaceModel["DateFormat"].ToString() == "")
                {
                    switch (drInterfaceModel["INTERFACEMODEL_FORMAT"].TryParseToInt())
                    {
                        case 1:
                            TryParse = "TryParseToDecimal()";
                            break;
                        case 2:
                            TryParse = "TryParseToDateTime()";
                            break;
                    }
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "//" + drInterfaceModel["INTERFACEMODEL_COMMENT"].ToString());
                if (TryParse == "ToString()")
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + ModelName + "." + ResponseName + " = " + DataRowName + "[\"" + ResponseName + "\"]." + TryParse +
                                             ";");
                }
                else
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "if (" + DataRowName + "[\"" + ResponseName + "\"].ToString() != \"\")");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "{");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 1) + ModelName + "." + ResponseName + " = " + DataRowName + "[\"" + ResponseName + "\"]." + TryParse +
                                             ";");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "}");
                }
                if (AdvancedConfig != null && AdvancedConfig[ModelField] != null)
                {
                    // Columns added by AdvancedConfig are always read as decimals, matching the
                    // SUM or COUNT columns that BuildSQLString makes for the same entries.
                    foreach (DataRow dataRow in JsonHelper.JsonToDataTable(AdvancedConfig[ModelField].ToString()).Rows)
                    {
                        ResponseName = dataRow["ResponseRename"].ToString();
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "//" + dataRow["ResponseComments"].ToString());
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "if (" + DataRowName + "[\"" + ResponseName + "\"].ToString() != \"\")");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "{");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex + 1) + ModelName + "." + ResponseName + " = " + DataRowName + "[\"" + ResponseName + "\"].TryParseToDecimal();");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(StartIndex) + "}");
                    }
                }
            }
        }

        /// <summary>
        /// 获取下拉嵌套接口案例
        /// </summary>
        /// <param name="_ApiController"></param>
        /// <param name="_ddlSearchField"></param>
        /// <param name="_DataTable"></param>
        /// <param name="_INTERFACE"></param>
        public static void GetNestingInterface(StringBuilder _ApiController, DropDownListEx _ddlSearchField, DataTable _DataTable, INTERFACE _INTERFACE)
        {
            // Emits a complete API controller source: fixed using lines, a class named from
            // INTERFACE_ROUTE plus "NewController", and two GET actions, GetNesting<route>List and
            // GetNesting<route>Tree. The actions call the matching methods of the <route>HelperNew
            // class that GetNestingHelper produces.
            string _ProjectName = "AlsaRen.Common";
            string _DefaultNameSpace = "AlsaRenApiMain";
            string _ClassName = _INTERFACE.INTERFACE_ROUTE;
            string _ControllerName = _INTERFACE.INTERFACE_CONTROLLER;
            _ApiController.AppendLine("using System;");
            _ApiController.AppendLine("using System.Collections.Generic;");
            _ApiController.AppendLine("using System.Web.Http;");
            _ApiController.AppendLine("using System.Web.Http.Description;");
            _ApiController.AppendLine("using ESCG = " + _ProjectName + ".GeneralMethod;");
            _ApiController.AppendLine("using ESCM = " + _ProjectName + ".Model;");
            _ApiController.AppendLine("using Newtonsoft.Json;");
            _ApiController.AppendLine("using HZQR.Common;");
            _ApiController.AppendLine("");
            _ApiController.AppendLine("namespace " + _DefaultNameSpace + ".Controllers");
            _ApiController.AppendLine("{");
            _ApiController.AppendLine(CommonHelper.GetTabChar(1) + "/// <summary>");
            _ApiController.AppendLine(CommonHelper.GetTabChar(1) + "/// " + _DataTable.TableName + "相关接口");
            // The generated header records the time of generation, so the output differs between
            // runs.
            _ApiController.AppendLine(CommonHelper.GetTabChar(1) + "/// " + DateTime.Now.ToString() + "自动生成");
            _ApiController.AppendLine(CommonHelper.GetTabChar(1) + "/// </summary>");
            _ApiController.AppendLine(CommonHelper.GetTabChar(1) + "public class " + _ClassName + "NewController : BaseController");
            _ApiController.AppendLine(CommonHelper.GetTabChar(1) + "{");
            #region 构建查询条件
            // These strings collect the doc-comment lines, the action signature, the log literal
            // and the helper call arguments across the selected fields. Each is written out twice,
            // once per action.
            string _ParamsHelperStr = "";
            string _ColumnStr = "";
            string _ParamsLogStr = "";
            string _ParamsStr = "";
            // The selected search fields arrive as a comma-separated SelectedValue. Items are
            // walked in list order, so the parameter order follows the drop-down, not the order of
            // selection.
            List<string> SearchFieldList = _ddlSearchField.SelectedValue.Split(',').ToList();
            foreach (ListItemEx li in _ddlSearchField.Items)
            {
                if (SearchFieldList.Contains(li.Value))
                {
                    string _Query = li.Value;
                    // The parameter description is the item text after the first 【 up to the next
                    // comma, so "Name【Label,rest】" gives "Label". Text without 【 throws.
                    string _Comments = li.Text.Split('【')[1].Split(',')[0];
                    _ColumnStr += (_ColumnStr == "" ? "" : "\r\n") + CommonHelper.GetTabChar(2) + "/// <param name=\"" + _Query + "\">" + _Comments + "</param>";
                    if (_ParamsStr != "")
                    {
                        // Line breaks follow comma counts. With no commas inside defaults, the
                        // second parameter stays on the first line, a break comes before the
                        // third, and then another before every third after it (sixth, ninth…), so
                        // later lines hold three parameters.
                        if (_ParamsStr.Split(',').Length == 2 || (_ParamsStr.Split(',').Length > 4 && (_ParamsStr.Split(',').Length - 2) % 3 == 0))
                        {
                            _ParamsStr += ",\r\n" + CommonHelper.GetTabChar(3);
                        }
                        else
                        {
                            _ParamsStr += ", ";
                        }
                    }
                    // The column flagged COLUMN_ISPID defaults to "-1", which the generated helper
                    // treats as "start from the root". Every other filter defaults to null.
                    _ParamsStr += "string " + _Query + " = " + (_DataTable.Select("COLUMN_NAME = '" + _Query + "' and COLUMN_ISPID = 1").Length > 0 ? "\"-1\"" : "null");
                    if (_ParamsLogStr != "")
                    {
                        // The log literal breaks on the same comma counts, closing and reopening
                        // the generated string with a + so it stays one expression.
                        if (_ParamsLogStr.Split(',').Length == 2 || (_ParamsLogStr.Split(',').Length > 3 && (_ParamsLogStr.Split(',').Length - 2) % 3 == 0))
                        {
                            _ParamsLogStr += ",\" + \r\n" + CommonHelper.GetTabChar(4) + "\"";
                        }
                        else
                        {
                            _ParamsLogStr += ", ";
                        }
                    }
                    _ParamsLogStr += _Comments + "【\" + " + _Query + " + \"】";
                    // _ParamsHelperStr starts with ", " so it can follow the transaction argument
                    // in the generated helper call.
                    _ParamsHelperStr += ", " + _Query;
                }
            }
            // SearchKey is always appended last, as doc line, signature entry, log entry and
            // helper argument, whether or not any field was selected.
            _ColumnStr += (_ColumnStr == "" ? "" : "\r\n") + CommonHelper.GetTabChar(2) + "/// <param name=\"SearchKey\">模糊查询内容</param>";
            _ParamsStr += (_ParamsStr == "" ? "" : ", ") + "string SearchKey = null";
            _ParamsLogStr += "模糊查询内容【\" + SearchKey + \"】";
            _ParamsHelperStr += ", SearchKey";
            #endregion
            #region 构建 GetNestingList 方法
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "#region 获取" + _DataTable.TableName + "嵌套列表");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "/// <summary>");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "/// 获取" + _DataTable.TableName + "嵌套列表");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "/// </summary>");
            _ApiController.AppendLine(_ColumnStr);
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "/// <returns></returns>");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "[Route(\"" + _ControllerName + "/GetNesting" + _ClassName + "List\")]");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "[AcceptVerbs(\"GET\")]");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "[ResponseType(typeof(Models.JsonMsg<Models.JsonList<ESCM.NestingModel<ESCM." + _ClassName + "Model>>>))]");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "public IHttpActionResult GetNesting" + _ClassName + "List(" + _ParamsStr + ")");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "{");
            _ApiController.AppendLine(CommonHelper.GetTabChar(3) + "string Parameter = \"入参信息：" + _ParamsLogStr + "\";");
            _ApiController.AppendLine(CommonHelper.GetTabChar(3) + "try");
            _ApiController.AppendLine(CommonHelper.GetTabChar(3) + "{");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "//获取" + _DataTable.TableName + "嵌套列表");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "List<ESCM.NestingModel<ESCM." + _ClassName + "Model>> " + _ClassName + "List = ESCG." + _ClassName + "HelperNew.GetNesting" + _ClassName + "List(");
            _ApiController.AppendLine(CommonHelper.GetTabChar(5) + "transaction" + _ParamsHelperStr + ");");
            _ApiController.AppendLine("");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "//转化json形式");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "Models.JsonList<ESCM.NestingModel<ESCM." + _ClassName + "Model>> jsonList =");
            _ApiController.AppendLine(CommonHelper.GetTabChar(5) + "Models.JsonList<ESCM.NestingModel<ESCM." + _ClassName + "Model>>.Success(" + _ClassName + "List);");
            _ApiController.AppendLine("");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "return Ok(Models.JsonMsg<Models.JsonList<ESCM.NestingModel<ESCM." + _ClassName + "Model>>>.Success(jsonList, 100, \"查询成功\"));");
            _ApiController.AppendLine(CommonHelper.GetTabChar(3) + "}");
            // The generated catch block rolls back the transaction, writes a log whose file name
            // carries the day and the action name, and returns code 999 with the error message;
            // success returns code 100.
            _ApiController.AppendLine(CommonHelper.GetTabChar(3) + "catch (Exception ex)");
            _ApiController.AppendLine(CommonHelper.GetTabChar(3) + "{");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "//事务回滚");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "transaction.Rollback();");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "LogUtil.WriteLog(null, \"查询失败！失败原因：\" + ex.Message + \"\\r\\n\" + Parameter,");
            _ApiController.AppendLine(CommonHelper.GetTabChar(5) + "DateTime.Now.ToString(\"yyyyMMdd\") + \"_GetNesting" + _ClassName + "List\");");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "return Ok(Method.Common.ReturnJson(999, \"查询失败\" + ex.Message));");
            _ApiController.AppendLine(CommonHelper.GetTabChar(3) + "}");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "}");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "#endregion");
            #endregion
            _ApiController.AppendLine("");
            #region 构建 GetNestingTree 方法
            // The tree action has the same signature and error handling but returns nested
            // CommonTypeModel nodes instead of full models.
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "#region 获取" + _DataTable.TableName + "嵌套树");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "/// <summary>");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "/// 获取" + _DataTable.TableName + "嵌套树");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "/// </summary>");
            _ApiController.AppendLine(_ColumnStr);
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "/// <returns></returns>");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "[Route(\"" + _ControllerName + "/GetNesting" + _ClassName + "Tree\")]");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "[AcceptVerbs(\"GET\")]");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "[ResponseType(typeof(Models.JsonMsg<Models.JsonList<ESCM.NestingModel<ESCM.CommonTypeModel>>>))]");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "public IHttpActionResult GetNesting" + _ClassName + "Tree(" + _ParamsStr + ")");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "{");
            _ApiController.AppendLine(CommonHelper.GetTabChar(3) + "string Parameter = \"入参信息：" + _ParamsLogStr + "\";");
            _ApiController.AppendLine(CommonHelper.GetTabChar(3) + "try");
            _ApiController.AppendLine(CommonHelper.GetTabChar(3) + "{");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "//获取" + _DataTable.TableName + "嵌套树");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "List<ESCM.NestingModel<ESCM.CommonTypeModel>> " + _ClassName + "Tree = ESCG." + _ClassName + "HelperNew.GetNesting" + _ClassName + "Tree(");
            _ApiController.AppendLine(CommonHelper.GetTabChar(5) + "transaction" + _ParamsHelperStr + ");");
            _ApiController.AppendLine("");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "//转化json形式");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "Models.JsonList<ESCM.NestingModel<ESCM.CommonTypeModel>> jsonList =");
            _ApiController.AppendLine(CommonHelper.GetTabChar(5) + "Models.JsonList<ESCM.NestingModel<ESCM.CommonTypeModel>>.Success(" + _ClassName + "Tree);");
            _ApiController.AppendLine("");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "return Ok(Models.JsonMsg<Models.JsonList<ESCM.NestingModel<ESCM.CommonTypeModel>>>.Success(jsonList, 100, \"查询成功\"));");
            _ApiController.AppendLine(CommonHelper.GetTabChar(3) + "}");
            _ApiController.AppendLine(CommonHelper.GetTabChar(3) + "catch (Exception ex)");
            _ApiController.AppendLine(CommonHelper.GetTabChar(3) + "{");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "//事务回滚");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "transaction.Rollback();");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "LogUtil.WriteLog(null, \"查询失败！失败原因：\" + ex.Message + \"\\r\\n\" + Parameter,");
            _ApiController.AppendLine(CommonHelper.GetTabChar(5) + "DateTime.Now.ToString(\"yyyyMMdd\") + \"_GetNesting" + _ClassName + "Tree\");");
            _ApiController.AppendLine(CommonHelper.GetTabChar(4) + "return Ok(Method.Common.ReturnJson(999, \"查询失败\" + ex.Message));");
            _ApiController.AppendLine(CommonHelper.GetTabChar(3) + "}");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "}");
            _ApiController.AppendLine(CommonHelper.GetTabChar(2) + "#endregion");
            #endregion
            _ApiController.AppendLine(CommonHelper.GetTabChar(1) + "}");
            _ApiController.AppendLine("}");
        }


        /// <summary>
        /// 获取下拉嵌套接口Helper方法
        /// </summary>
        /// <param name="_ApiHelper"></param>
        /// <param name="_ddlSearchField"></param>
        /// <param name="SortIndexStr"></param>
        /// <param name="_DataTable"></param>
        /// <param name="_INTERFACE"></param>
        public static void GetNestingHelper(StringBuilder _ApiHelper, DropDownListEx _ddlSearchField, string SortIndexStr, DataTable _DataTable, INTERFACE _INTERFACE, string _DefaultNameSpace)
        {
            // Emits the helper class that the controller from GetNestingInterface calls. The alias
            // Business points at _DefaultNameSpace for the data classes. The column table drives
            // the signature, the WHERE code, and the row-to-model and model-to-entity copy
            // methods.
            string _ProjectName = "AlsaRen.Common";
            string _ClassName = _INTERFACE.INTERFACE_ROUTE;
            _ApiHelper.AppendLine("using System;");
            _ApiHelper.AppendLine("using System.Collections.Generic;");
            _ApiHelper.AppendLine("using System.Data;");
            _ApiHelper.AppendLine("using SuperMap.RealEstate.ServiceModel;");
            _ApiHelper.AppendLine("using Business = " + _DefaultNameSpace + ";");
            _ApiHelper.AppendLine("using HZQR.Common;");
            _ApiHelper.AppendLine("");
            _ApiHelper.AppendLine("namespace " + _ProjectName + ".GeneralMethod");
            _ApiHelper.AppendLine("{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(1) + "/// <summary>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(1) + "/// " + _DataTable.TableName + "相关方法");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(1) + "/// " + DateTime.Now.ToString() + "自动生成");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(1) + "/// </summary>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(1) + "public class " + _ClassName + "HelperNew");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(1) + "{");
            // _SubStr holds the parent-key column name and _DeclareStr the generated WHERE code.
            // _ParamsStr and _ParamsLogStr hold the fuzzy-match tests for a loaded entity and for
            // a data row.
            string _ParamsHelperStr = "";
            string _ColumnStr = "";
            string _DeclareStr = "";
            string _SubStr = "";
            string _ParamsLogStr = "";
            string _ParamsStr = "";
            List<string> SearchFieldList = _ddlSearchField.SelectedValue.Split(',').ToList();
            // WhereSQL here is a code fragment: the generated statement opens the clause with
            // WHERE on its first condition and uses AND afterwards.
            string WhereSQL = "WhereSQL += (WhereSQL == \"\" ? \"WHERE \" : \" AND \") +";
            // Columns are visited in COLUMN_INDEX, DATABASECOLUMN_STATE, DATABASECOLUMN_ID order,
            // which fixes the order of the generated parameters and conditions. SEARCH_FIELD
            // defaults to the column name.
            foreach (DataRow drColumn in _DataTable.Select("", "COLUMN_INDEX,DATABASECOLUMN_STATE,DATABASECOLUMN_ID"))
            {
                string ColumnName = drColumn["COLUMN_NAME"].ToString();
                string ColumnComments = drColumn["COLUMN_COMMENTS"].ToString();
                string SearchField = drColumn["SEARCH_FIELD"].ToString();
                if (SearchField == "")
                {
                    SearchField = ColumnName;
                }
                // The last column flagged COLUMN_ISPID names the parent-key parameter used
                // throughout the generated methods.
                if (drColumn["COLUMN_ISPID"].ToString() == "1")
                {
                    _SubStr = ColumnName;
                }
                bool HasKey = false;
                // A column counts as selected when any of its comma-separated search names is
                // among the selected values.
                foreach (string _Str in SearchField.Split(','))
                {
                    if (SearchFieldList.Contains(_Str))
                    {
                        HasKey = true;
                    }
                }
                if (HasKey || drColumn["COLUMN_SEARCHKEY"].ToString() == "1")
                {
                    // Columns with COLUMN_SEARCHKEY "1" never become parameters; they only join
                    // the fuzzy SearchKey test in the else branch.
                    if (drColumn["COLUMN_SEARCHKEY"].ToString() != "1")
                    {
                        if (_ParamsHelperStr != "")
                        {
                            // A line break is inserted when the signature already holds a multiple
                            // of five comma-separated pieces. Each piece is one parameter, and a
                            // date pair adds two.
                            if (_ParamsHelperStr.Split(',').Length != 0 && _ParamsHelperStr.Split(',').Length % 5 == 0)
                            {
                                _ParamsHelperStr += ",\r\n" + CommonHelper.GetTabChar(3);
                            }
                            else
                            {
                                _ParamsHelperStr += ", ";
                            }
                        }
                        // A date column with two search names becomes start and end parameters;
                        // otherwise only the first name is used.
                        if (SearchField.Split(',').Length == 2 && drColumn["DATE_FIELD"].ToString() == "1")
                        {
                            _ColumnStr += (_ColumnStr == "" ? "" : "\r\n") + CommonHelper.GetTabChar(2) +
                                             "/// <param name=\"" + SearchField.Split(',')[0] +
                                             "\">" + ColumnComments + "(开始时间)</param>";
                            _ColumnStr += (_ColumnStr == "" ? "" : "\r\n") + CommonHelper.GetTabChar(2) +
                                             "/// <param name=\"" + SearchField.Split(',')[1] +
                                             "\">" + ColumnComments + "(结束时间)</param>";
                            _ParamsHelperStr += "string " + SearchField.Split(',')[0] + ", string " + SearchField.Split(',')[1];
                        }
                        else
                        {
                            _ColumnStr += (_ColumnStr == "" ? "" : "\r\n") + CommonHelper.GetTabChar(2) +
                                             "/// <param name=\"" + SearchField.Split(',')[0] +
                                             "\">" + ColumnComments + "</param>";
                            _ParamsHelperStr += "string " + SearchField.Split(',')[0];
                        }
                        // The parent column adds no WHERE code, because the generated methods
                        // filter by parent while walking the tree.
                        if (drColumn["COLUMN_ISPID"].ToString() != "1")
                        {
                            if (_DeclareStr != "")
                            {
                                _DeclareStr += "\r\n";
                            }
                            _DeclareStr += CommonHelper.GetTabChar(3) + "//查询" + ColumnComments + "\r\n";
                            _DeclareStr += CommonHelper.GetTabChar(3) + "if (!string.IsNullOrWhiteSpace(" + SearchField.Split(',')[0] + "))\r\n";
                            _DeclareStr += CommonHelper.GetTabChar(3) + "{\r\n";
                            if (drColumn["DATE_FIELD"].ToString() == "1")
                            {
                                // Date filters depend on DATA_TYPE. DATE columns compare with
                                // TO_DATE of the argument's date part through bind variables, with
                                // the upper bound as < day + 1. NUMBER columns compare their first
                                // eight digits with yyyyMMdd text and use no bind variables. Other
                                // types compare the raw value through bind variables with >= and
                                // <=.
                                switch (drColumn["DATA_TYPE"].ToString())
                                {
                                    case "DATE":
                                        _DeclareStr += CommonHelper.GetTabChar(4) + WhereSQL + " \"" + ColumnName + " >= TO_DATE(:" + SearchField.Split(',')[0] + ",'YYYY/MM/DD')\";\r\n";
                                        _DeclareStr += CommonHelper.GetTabChar(4) + "parameters.Add(\"" + SearchField.Split(',')[0] + "\", " + SearchField.Split(',')[0] + ".Split(' ')[0]);\r\n";
                                        if (SearchField.Split(',').Length == 2)
                                        {
                                            _DeclareStr += CommonHelper.GetTabChar(3) + "}\r\n";
                                            _DeclareStr += CommonHelper.GetTabChar(3) + "if (!string.IsNullOrWhiteSpace(" + SearchField.Split(',')[1] + "))\r\n";
                                            _DeclareStr += CommonHelper.GetTabChar(3) + "{\r\n";
                                            _DeclareStr += CommonHelper.GetTabChar(4) + WhereSQL + " \"" + ColumnName + " < TO_DATE(:" + SearchField.Split(',')[1] + ",'YYYY/MM/DD') + 1\";\r\n";
                                            _DeclareStr += CommonHelper.GetTabChar(4) + "parameters.Add(\"" + SearchField.Split(',')[1] + "\", " + SearchField.Split(',')[1] + ".Split(' ')[0]);\r\n";
                                        }
                                        break;
                                    case "NUMBER":
                                        _DeclareStr += CommonHelper.GetTabChar(4) + WhereSQL + " \"SUBSTR(" + ColumnName + ",1,8) >= \" + \r\n";
                                        _DeclareStr += CommonHelper.GetTabChar(5) + "DateTime.Parse(" + SearchField.Split(',')[0] + ").ToString(\"yyyyMMdd\");\r\n";
                                        if (SearchField.Split(',').Length == 2)
                                        {
                                            _DeclareStr += CommonHelper.GetTabChar(3) + "}\r\n";
                                            _DeclareStr += CommonHelper.GetTabChar(3) + "if (!string.IsNullOrWhiteSpace(" + SearchField.Split(',')[1] + "))\r\n";
                                            _DeclareStr += CommonHelper.GetTabChar(3) + "{\r\n";
                                            _DeclareStr += CommonHelper.GetTabChar(4) + WhereSQL + " \"SUBSTR(" + ColumnName + ",1,8) <= \" + \r\n";
                                            _DeclareStr += CommonHelper.GetTabChar(5) + "DateTime.Parse(" + SearchField.Split(',')[1] + ").ToString(\"yyyyMMdd\");\r\n";
                                        }
                                        break;
                                    default:
                                        _DeclareStr += CommonHelper.GetTabChar(4) + WhereSQL + " \"" + ColumnName + " >= :" + SearchField.Split(',')[0] + "\";\r\n";
                                        _DeclareStr += CommonHelper.GetTabChar(4) + "parameters.Add(\"" + SearchField.Split(',')[0] + "\", " + SearchField.Split(',')[0] + ");\r\n";
                                        if (SearchField.Split(',').Length == 2)
                                        {
                                            _DeclareStr += CommonHelper.GetTabChar(3) + "}\r\n";
                                            _DeclareStr += CommonHelper.GetTabChar(3) + "if (!string.IsNullOrWhiteSpace(" + SearchField.Split(',')[1] + "))\r\n";
                                            _DeclareStr += CommonHelper.GetTabChar(3) + "{\r\n";
                                            _DeclareStr += CommonHelper.GetTabChar(4) + WhereSQL + " \"" + ColumnName + " <= :" + SearchField.Split(',')[1] + "\";\r\n";
                                            _DeclareStr += CommonHelper.GetTabChar(4) + "parameters.Add(\"" + SearchField.Split(',')[1] + "\", " + SearchField.Split(',')[1] + ");\r\n";
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // Non-date columns filter with IN over the comma-separated
                                // argument, using one bind variable per value named after the
                                // column and the current parameters.Count, which grows with each
                                // Add. Example: AREA_ID of type NUMBER, the value "3,5" and no
                                // earlier parameters give IN (:AREA_ID0, :AREA_ID1), bound to the
                                // decimals 3 and 5.
                                _DeclareStr += CommonHelper.GetTabChar(4) + "string InSQL = \"\";\r\n";
                                _DeclareStr += CommonHelper.GetTabChar(4) + "foreach (string value in " + SearchField.Split(',')[0] + ".Split(','))\r\n";
                                _DeclareStr += CommonHelper.GetTabChar(4) + "{\r\n";
                                _DeclareStr += CommonHelper.GetTabChar(5) + "InSQL += (InSQL == \"\" ? \":\" : \", :\") + \"" + ColumnName + "\" + parameters.Count;\r\n";
                                if (drColumn["DATA_TYPE"].ToString() == "NUMBER")
                                {
                                    _DeclareStr += CommonHelper.GetTabChar(5) + "parameters.Add(\"" + ColumnName + "\" + parameters.Count, decimal.Parse(value));\r\n";
                                }
                                else
                                {
                                    _DeclareStr += CommonHelper.GetTabChar(5) + "parameters.Add(\"" + ColumnName + "\" + parameters.Count, value);\r\n";
                                }
                                _DeclareStr += CommonHelper.GetTabChar(4) + "}\r\n";
                                _DeclareStr += CommonHelper.GetTabChar(4) + WhereSQL + " \"" + ColumnName + " IN (\" + InSQL + \")\";\r\n";
                            }
                            _DeclareStr += CommonHelper.GetTabChar(3) + "}";
                        }
                    }
                    else
                    {
                        // Search-key columns become OR-ed Contains(SearchKey) tests. _ParamsStr
                        // tests the loaded entity and _ParamsLogStr a data row, and both follow
                        // IsNullOrWhiteSpace(SearchKey) in the generated if statements. The first
                        // test starts on its own line; a break is added whenever the count of ||
                        // pieces is even, so the later tests go two to a line.
                        _ParamsStr += " ||" + (_ParamsStr == "" ? "\r\n" : "") + (_ParamsStr.Split(new[] { "||" }, StringSplitOptions.None).Length != 0 && _ParamsStr.Split(new[] { "||" }, StringSplitOptions.None).Length % 2 == 0 ? "\r\n" : " ") + "_" + _ClassName + "." + ColumnName + ".Contains(SearchKey)";
                        _ParamsLogStr += " ||" + (_ParamsLogStr == "" ? "\r\n" : "") + (_ParamsLogStr.Split(new[] { "||" }, StringSplitOptions.None).Length != 0 && _ParamsLogStr.Split(new[] { "||" }, StringSplitOptions.None).Length % 2 == 0 ? "\r\n" : " ") + "dr" + _ClassName + "[\"" + ColumnName + "\"].ToString().Contains(SearchKey)";
                    }
                }
            }
            // The SearchKey doc line always closes the parameter documentation, after any selected
            // fields.
            _ColumnStr += (_ColumnStr == "" ? "" : "\r\n") + CommonHelper.GetTabChar(2) +"/// <param name=\"SearchKey\">模糊查询</param>";
            #region 构建 GetNestingList 方法
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "#region 获取" + _DataTable.TableName + "嵌套列表");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <summary>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// 获取" + _DataTable.TableName + "嵌套列表");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// </summary>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <param name=\"transaction\">事务管理器</param>");
            _ApiHelper.AppendLine(_ColumnStr);
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <returns></returns>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "public static List<Model.NestingModel<Model." + _ClassName + "Model>> GetNesting" + _ClassName + "List(Transaction transaction,");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + _ParamsHelperStr + ", string SearchKey)");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "//申明嵌套列表集合");
            // The generated list method builds its WHERE clause and parameters from _DeclareStr
            // and loads the rows. It then either walks from the root when the parent key is "-1",
            // or loads that single parent record and nests its descendants under it.
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "List<Model.NestingModel<Model." + _ClassName + "Model>> nestingModelList = new List<Model.NestingModel<Model." + _ClassName + "Model>>();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "//赋值sql语句");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "string WhereSQL = \"\";");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "Dictionary<string, object> parameters = new Dictionary<string, object>();");
            _ApiHelper.AppendLine(_DeclareStr);
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "//查询" + _DataTable.TableName + "数据");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "DataTable dt" + _ClassName + " = new Business." + _ClassName + "(transaction).FillDataTable(WhereSQL, parameters);");
            // The parent-key parameter named by _SubStr decides the branch: "-1" starts from the
            // root, and any other value loads that record by its encrypted ID.
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "if (" + _SubStr + " == \"-1\")");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//调用绑定数据的方法");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "BindNestingList(nestingModelList, \"-1\", dt" + _ClassName + ", SearchKey);");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "else");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "Business." + _ClassName + " _" + _ClassName + " = new Business." + _ClassName + "(transaction);");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "_" + _ClassName + "." + _ClassName + "_ID_Encrypt = " + _SubStr + ".ToEncrypt();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "if (_" + _ClassName + ".Select())");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//申明嵌套对象");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "Model.NestingModel<Model." + _ClassName + "Model> nestingModel = new Model.NestingModel<Model." + _ClassName + "Model>();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//申明" + _DataTable.TableName + "对象");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "Model." + _ClassName + "Model " + _ClassName.ToLower() + "Model = new Model." + _ClassName + "Model();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//将" + _DataTable.TableName + "赋值给" + _DataTable.TableName + "model");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "SynchroModelToObject(_" + _ClassName + ", " + _ClassName.ToLower() + "Model);");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//将" + _DataTable.TableName + "model添加到嵌套对象中去");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "nestingModel.node = " + _ClassName.ToLower() + "Model;");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "List<Model.NestingModel<Model." + _ClassName + "Model>> nestingModelListChild = new List<Model.NestingModel<Model." + _ClassName + "Model>>();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//调用绑定嵌套列表的方法");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "BindNestingList(nestingModelListChild, _" + _ClassName + ".KeyID, dt" + _ClassName + ", SearchKey);");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//赋值子级");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "nestingModel.children = nestingModelListChild;");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//过滤模糊查询条件");
            // The parent record is kept when it has surviving children, when no search key is
            // given, or when one of its search-key columns contains the key.
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "if (nestingModelListChild.Count > 0 || string.IsNullOrWhiteSpace(SearchKey)" + _ParamsStr + ")");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(6) + "nestingModelList.Add(nestingModel);");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "}");
            // The generated code clears and disposes the loaded table once the nested result is
            // built.
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "dt" + _ClassName + ".Clear();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "dt" + _ClassName + ".Dispose();");
            _ApiHelper.AppendLine("");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "return nestingModelList;");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "}");
            _ApiHelper.AppendLine("");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "#region 绑定嵌套列表");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <summary>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// 绑定嵌套列表");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// </summary>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <param name=\"" + _SubStr + "\">上级分类</param>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <param name=\"nestingModelList\">嵌套列表</param>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <param name=\"dt" + _ClassName + "\">" + _DataTable.TableName + "数据</param>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <param name=\"SearchKey\">模糊查询内容</param>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "public static void BindNestingList(List<Model.NestingModel<Model." + _ClassName + "Model>> nestingModelList,");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "string " + _SubStr + ", DataTable dt" + _ClassName + ", string SearchKey)");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "//遍历数据");
            // The generated BindNestingList selects the rows whose <route>_PID equals the given
            // parent, sorted by SortIndexStr, and copies each into a model through
            // BindDataRowToModel. It recurses only when some row's parent-key column equals that
            // model's ID, and it keeps a node under the same search rule as the root.
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "foreach (DataRow dr" + _ClassName + " in dt" + _ClassName + ".Select(\"" + _ClassName + "_PID = \" +");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + _SubStr + ", \"" + SortIndexStr + "\"))");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//申明嵌套对象");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "Model.NestingModel<Model." + _ClassName + "Model> nestingModelChild = new Model.NestingModel<Model." + _ClassName + "Model>();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//申明" + _DataTable.TableName + "对象");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "Model." + _ClassName + "Model " + _ClassName.ToLower() + "Model = new Model." + _ClassName + "Model();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//赋值" + _DataTable.TableName + "数据对象");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "BindDataRowToModel(dr" + _ClassName + ", " + _ClassName.ToLower() + "Model);");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "nestingModelChild.node = " + _ClassName.ToLower() + "Model;");
            _ApiHelper.AppendLine("");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "List<Model.NestingModel<Model." + _ClassName + "Model>> nestingModelListChild = new List<Model.NestingModel<Model." + _ClassName + "Model>>();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//判断下一关系级下面是否还存在数据，没有则跳出遍历");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "if (dt" + _ClassName + ".Select(\"" + _SubStr + " = \" + " + _ClassName.ToLower() + "Model." + _ClassName + "_ID).Length > 0)");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//调用绑定嵌套列表的方法");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "BindNestingList(nestingModelListChild, " + _ClassName.ToLower() + "Model." + _ClassName + "_ID.ToString(), dt" + _ClassName + ", SearchKey);");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//赋值子级");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "nestingModelChild.children = nestingModelListChild;");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//过滤模糊查询条件");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "if (nestingModelListChild.Count > 0 || string.IsNullOrWhiteSpace(SearchKey)" + _ParamsLogStr + ")");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "nestingModelList.Add(nestingModelChild);");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "#endregion");
            _ApiHelper.AppendLine("");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "#endregion");
            #endregion
            _ApiHelper.AppendLine("");
            #region 构建 GetNestingTree 方法
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "#region 获取" + _DataTable.TableName + "嵌套树");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <summary>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// 获取" + _DataTable.TableName + "嵌套树");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// </summary>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <param name=\"transaction\">事务管理器</param>");
            _ApiHelper.AppendLine(_ColumnStr);
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <returns></returns>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "public static List<Model.NestingModel<Model.CommonTypeModel>> GetNesting" + _ClassName + "Tree(Transaction transaction,");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + _ParamsHelperStr + ", string SearchKey)");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "//申明嵌套树集合");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "List<Model.NestingModel<Model.CommonTypeModel>> nestingModelList = new List<Model.NestingModel<Model.CommonTypeModel>>();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "//赋值sql语句");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "string WhereSQL = \"\";");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "Dictionary<string, object> parameters = new Dictionary<string, object>();");
            _ApiHelper.AppendLine(_DeclareStr);
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "//查询" + _DataTable.TableName + "数据");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "DataTable dt" + _ClassName + " = new Business." + _ClassName + "(transaction).FillDataTable(WhereSQL, parameters);");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "if (" + _SubStr + " == \"-1\")");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//调用绑定数据的方法");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "BindNestingTree(nestingModelList, \"-1\", dt" + _ClassName + ", SearchKey);");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "else");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "Business." + _ClassName + " _" + _ClassName + " = new Business." + _ClassName + "(transaction);");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "_" + _ClassName + "." + _ClassName + "_ID_Encrypt = " + _SubStr + ".ToEncrypt();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "if (_" + _ClassName + ".Select())");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//申明嵌套对象");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "Model.NestingModel<Model.CommonTypeModel> nestingModel = new Model.NestingModel<Model.CommonTypeModel>();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//申明" + _DataTable.TableName + "对象");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "Model.CommonTypeModel commonTypeModel = new Model.CommonTypeModel();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//将" + _DataTable.TableName + "赋值给CommonTypeModel");
            // Tree nodes read their label from the first COLUMN_ISLABLE column and their value
            // from the first COLUMN_ISVALUE column, falling back to <route>_ID. With no label
            // column, the label stays unset.
            if (_DataTable.Select("COLUMN_ISLABLE = 1").Length > 0)
            {
                DataRow drColumn = _DataTable.Select("COLUMN_ISLABLE = 1")[0];
                string ColumnName = drColumn["COLUMN_NAME"]?.ToString();
                string ColumnComments = drColumn["COLUMN_COMMENTS"]?.ToString();
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//绑定" + ColumnComments);
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "commonTypeModel.label = _" + _ClassName + "." + ColumnName + ";");
            }
            if (_DataTable.Select("COLUMN_ISVALUE = 1").Length > 0)
            {
                DataRow drColumn = _DataTable.Select("COLUMN_ISVALUE = 1")[0];
                string ColumnName = drColumn["COLUMN_NAME"]?.ToString();
                string ColumnComments = drColumn["COLUMN_COMMENTS"]?.ToString();
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//绑定" + ColumnComments);
                // A configured value column is converted with TryParseToInt; the fallback uses
                // <route>_ID as it is.
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "commonTypeModel.value = _" + _ClassName + "." + ColumnName + ".TryParseToInt();");
            }
            else
            {
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//绑定业主单位内码");
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "commonTypeModel.value = _" + _ClassName + "." + _ClassName + "_ID;");
            }
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "commonTypeModel.type = 1;//标识为子级节点");
            // The key joins type and value, so a node with value 7 gets the key "1-7".
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "commonTypeModel.key = commonTypeModel.type + \"-\" + commonTypeModel.value;");
            // The icon comes only from the first COLUMN_ISICO column, and only when that value is
            // non-blank.
            if (_DataTable.Select("COLUMN_ISICO = 1").Length > 0)
            {
                DataRow drColumn = _DataTable.Select("COLUMN_ISICO = 1")[0];
                string ColumnName = drColumn["COLUMN_NAME"]?.ToString();
                string ColumnComments = drColumn["COLUMN_COMMENTS"]?.ToString();
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//绑定" + ColumnComments);
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "if (!string.IsNullOrWhiteSpace(_" + _ClassName + "." + ColumnName + "))");
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "{");
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(6) + "commonTypeModel.ico = _" + _ClassName + "." + ColumnName + ";");
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "}");
            }
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//将commonTypeModel添加到嵌套对象中去");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "nestingModel.node = commonTypeModel;");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "List<Model.NestingModel<Model.CommonTypeModel>> nestingModelListChild = new List<Model.NestingModel<Model.CommonTypeModel>>();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//调用绑定数据的方法");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "BindNestingTree(nestingModelListChild, _" + _ClassName + ".KeyID, dt" + _ClassName + ", SearchKey);");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//赋值子级");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "nestingModel.children = nestingModelListChild;");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//过滤模糊查询条件");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "if (nestingModelListChild.Count > 0 || string.IsNullOrWhiteSpace(SearchKey)" + _ParamsStr + ")");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(6) + "nestingModelList.Add(nestingModel);");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "dt" + _ClassName + ".Clear();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "dt" + _ClassName + ".Dispose();");
            _ApiHelper.AppendLine("");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "return nestingModelList;");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "}");
            _ApiHelper.AppendLine("");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "#region 绑定嵌套树");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <summary>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// 绑定嵌套树");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// </summary>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <param name=\"" + _SubStr + "\">上级分类</param>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <param name=\"nestingModelList\">嵌套列表</param>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <param name=\"dt" + _ClassName + "\">" + _DataTable.TableName + "数据</param>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <param name=\"SearchKey\">模糊查询内容</param>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "public static void BindNestingTree(List<Model.NestingModel<Model.CommonTypeModel>> nestingModelList,");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "string " + _SubStr + ", DataTable dt" + _ClassName + ", string SearchKey)");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "//遍历数据");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "foreach (DataRow dr" + _ClassName + " in dt" + _ClassName + ".Select(\"" + _ClassName + "_PID = \" +");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + _SubStr + ", \"" + SortIndexStr + "\"))");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//申明嵌套对象");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "Model.NestingModel<Model.CommonTypeModel> nestingModelChild = new Model.NestingModel<Model.CommonTypeModel>();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//申明" + _DataTable.TableName + "对象");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "Model.CommonTypeModel commonTypeModel = new Model.CommonTypeModel();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//将" + _DataTable.TableName + "赋值给CommonTypeModel");
            // BindNestingTree repeats the same label, value, key and icon mapping, reading from a
            // data row instead of the loaded entity.
            if (_DataTable.Select("COLUMN_ISLABLE = 1").Length > 0)
            {
                DataRow drColumn = _DataTable.Select("COLUMN_ISLABLE = 1")[0];
                string ColumnName = drColumn["COLUMN_NAME"]?.ToString();
                string ColumnComments = drColumn["COLUMN_COMMENTS"]?.ToString();
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//绑定" + ColumnComments);
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "commonTypeModel.label = dr" + _ClassName + "[\"" + ColumnName + "\"].ToString();");
            }
            if (_DataTable.Select("COLUMN_ISVALUE = 1").Length > 0)
            {
                DataRow drColumn = _DataTable.Select("COLUMN_ISVALUE = 1")[0];
                string ColumnName = drColumn["COLUMN_NAME"]?.ToString();
                string ColumnComments = drColumn["COLUMN_COMMENTS"]?.ToString();
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//绑定" + ColumnComments);
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "commonTypeModel.value = dr" + _ClassName + "[\"" + ColumnName + "\"].TryParseToInt();");
            }
            else
            {
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//绑定业主单位内码");
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "commonTypeModel.value = dr" + _ClassName + "[\"" + _ClassName + "_ID\"].TryParseToInt();");
            }
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "commonTypeModel.type = 1;//标识为子级节点");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "commonTypeModel.key = commonTypeModel.type + \"-\" + commonTypeModel.value;");
            if (_DataTable.Select("COLUMN_ISICO = 1").Length > 0)
            {
                DataRow drColumn = _DataTable.Select("COLUMN_ISICO = 1")[0];
                string ColumnName = drColumn["COLUMN_NAME"]?.ToString();
                string ColumnComments = drColumn["COLUMN_COMMENTS"]?.ToString();
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//绑定" + ColumnComments);
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "if (!string.IsNullOrWhiteSpace(dr" + _ClassName + "[\"" + ColumnName + "\"].ToString()))");
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "{");
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "commonTypeModel.ico = dr" + _ClassName + "[\"" + ColumnName + "\"].ToString();");
                _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "}");
            }
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "nestingModelChild.node = commonTypeModel;");
            _ApiHelper.AppendLine("");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "List<Model.NestingModel<Model.CommonTypeModel>> nestingModelListChild = new List<Model.NestingModel<Model.CommonTypeModel>>();");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//判断下一关系级下面是否还存在数据，没有则跳出遍历");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "if (dt" + _ClassName + ".Select(\"" + _SubStr + " = \" + dr" + _ClassName + "[\"" + _ClassName + "_ID\"]).Length > 0)");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//调用绑定嵌套列表的方法");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "BindNestingTree(nestingModelListChild, dr" + _ClassName + "[\"" + _ClassName + "_ID\"].ToString(), dt" + _ClassName + ", SearchKey);");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "//赋值子级");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "nestingModelChild.children = nestingModelListChild;");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "//过滤模糊查询条件");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "if (nestingModelListChild.Count > 0 || string.IsNullOrWhiteSpace(SearchKey)" + _ParamsLogStr + ")");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "{");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(5) + "nestingModelList.Add(nestingModelChild);");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(4) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(3) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "#endregion");
            _ApiHelper.AppendLine("");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "#endregion");
            #endregion
            _ApiHelper.AppendLine("");
            #region datarow绑定model
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "#region datarow绑定model");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <summary>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// datarow绑定model");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// </summary>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <param name=\"dr" + _ClassName + "\">datarow数据源</param>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <param name=\"" + _ClassName.ToLower() + "Model\">model对象</param>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "public static void BindDataRowToModel(DataRow dr" + _ClassName + ", Model." + _ClassName + "Model " + _ClassName.ToLower() + "Model)");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "{");
            // Passing a DataTable selects the private SetObjectToModel overload, which emits the
            // BindDataRowToModel body at three tabs.
            SetObjectToModel(_ApiHelper, _DataTable, _ClassName, 3);
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "#endregion");
            #endregion
            _ApiHelper.AppendLine("");
            #region model绑定table
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "#region 赋值" + _DataTable.TableName + "数据对象");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <summary>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// 赋值" + _DataTable.TableName + "数据对象");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// </summary>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <param name=\"_" + _ClassName + "\"></param>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "/// <param name=\"" + _ClassName.ToLower() + "Model\"></param>");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "public static void SynchroModelToObject(Business." + _ClassName + " _" + _ClassName + ", Model." + _ClassName + "Model " + _ClassName.ToLower() + "Model)");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "{");
            // SetModelToObject writes the body of the generated SynchroModelToObject.
            SetModelToObject(_ApiHelper, _DataTable, _ClassName, 3);
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "}");
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(2) + "#endregion");
            #endregion
            _ApiHelper.AppendLine(CommonHelper.GetTabChar(1) + "}");
            _ApiHelper.AppendLine("}");
        }

        /// <summary>
        /// 对象赋值到model
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="_DataTable"></param>
        /// <param name="_ClassName"></param>
        /// <param name="TabCharCount"></param>
        static void SetObjectToModel(StringBuilder stringBuilder, DataTable _DataTable, string _ClassName, int TabCharCount = 4)
        {
            // Picks the emitted parse method from the column's DATA_TYPE. NUMBER with a scale
            // above 0 uses TryParseToDouble; otherwise a precision below 6 uses TryParseToShort,
            // below 10 TryParseToInt, and anything larger TryParseToLong, so NUMBER(8,0) becomes
            // int and NUMBER(12,2) double. Lowercase "decimal" and "system.decimal" use
            // TryParseToDecimal and DATE uses TryParseToDateTime. The case-sensitive switch sends
            // any other text to ToString().
            foreach (DataRow dr in _DataTable.Rows)
            {
                var TryParse = "ToString()";
                switch (dr["DATA_TYPE"].ToString())
                {
                    case "NUMBER":
                        if (dr["DATA_SCALE"].TryParseToInt() > 0)
                        {
                            TryParse = "TryParseToDouble()";
                        }
                        else
                        {
                            TryParse = dr["DATA_PRECISION"].TryParseToInt() < 6 ? "TryParseToShort()" : dr["DATA_PRECISION"].TryParseToInt() < 10 ? "TryParseToInt()" : "TryParseToLong()";
                        }
                        break;
                    case "decimal":
                    case "system.decimal":
                        TryParse = "TryParseToDecimal()";
                        break;
                    case "DATE":
                        TryParse = "TryParseToDateTime()";
                        break;
                }
                // ToString assignments are emitted without a guard. Parsed ones are wrapped in an
                // empty-string check, so a DBNull column leaves the model property unchanged. Each
                // emitted line ends with the column comment.
                if (TryParse == "ToString()")
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(TabCharCount) + _ClassName.ToLower() + "Model." + dr["COLUMN_NAME"]?.ToString() + " = dr" + _ClassName +
                                             "[\"" + dr["COLUMN_NAME"]?.ToString() + "\"]." + TryParse + ";" +
                                             CommonHelper.GetTabChar(1) + "//" + dr["COLUMN_COMMENTS"].ToString());
                }
                else
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(TabCharCount) + "if (dr" + _ClassName + "[\"" + dr["COLUMN_NAME"]?.ToString() +
                                      "\"].ToString() != \"\")");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(TabCharCount) + "{");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(TabCharCount + 1) + _ClassName.ToLower() + "Model." + dr["COLUMN_NAME"]?.ToString() + " = dr" + _ClassName +
                                             "[\"" + dr["COLUMN_NAME"]?.ToString() + "\"]." + TryParse + ";" +
                                             CommonHelper.GetTabChar(1) + "//" + dr["COLUMN_COMMENTS"].ToString());
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(TabCharCount) + "}");
                }
            }
        }

        /// <summary>
        /// model赋值到对象
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="_DataTable"></param>
        /// <param name="_ClassName"></param>
        /// <param name="TabCharCount"></param>
        static void SetModelToObject(StringBuilder stringBuilder, DataTable _DataTable, string _ClassName, int TabCharCount = 4)
        {
            // Emits one assignment per column, with the entity property on the left and the model
            // property on the right. It skips <route>_ID, so the entity's key is never assigned
            // from the model.
            foreach (DataRow dr in _DataTable.Rows)
            {
                if (dr["COLUMN_NAME"].ToString() != _ClassName + "_ID")
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(TabCharCount) + "_" + _ClassName +
                                         "." + dr["COLUMN_NAME"]?.ToString() + " = " + _ClassName.ToLower() + "Model." + dr["COLUMN_NAME"]?.ToString() + ";" +
                                         CommonHelper.GetTabChar(1) + "//" + dr["COLUMN_COMMENTS"].ToString());
                }
            }
        }
        #endregion
    }
}
