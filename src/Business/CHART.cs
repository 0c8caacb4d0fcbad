/*
 * Extends the CHART reference entity with tree queries over charts linked by CHART_PID, a guarded
 * delete, and a generator that writes a React chart component as source text. GetBindingDataSource
 * loads the filtered chart rows once. The binding methods and GetSubChart then recurse over that
 * one table by parent id and pass it down, so nested levels cause no further queries.
 * BindingEnumTreeView adds a level of CHART_TYPE dictionary nodes on top and hands each type's
 * rows to BindingTreeView, starting from parent -1. GetChartCode appends imports, a props type, a
 * request hook and Card markup to a StringBuilder. It calls GetChartAttribute, which recursively
 * writes the config object from CHARTCONFIG rows.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperMap.RealEstate.CoreFrameWork;
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using SuperMap.RealEstate.FrameWork.Platform.ComponentModel;
using SuperMap.RealEstate.ServiceModel;
using SuperMap.RealEstate.Web.UI.WebControls;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    public class CHART : SuperMap.RealEstate.FrameWork.Platform.References.CHART
    {
        /// <summary>
        /// 默认构造方法
        /// </summary>
        public CHART() : base() { }

        /// <summary>
        /// 低级别的外部事务协调构造方法
        /// </summary>
        public CHART(IBusinessModel outer)
            : base(outer) { }

        /// <summary>
        /// 独立事务构造方法
        /// </summary>
        public CHART(Transaction transaction)
            : base(transaction) { }

        /// <summary>
        /// 内存构造方法
        /// </summary>
        public CHART(DataRow dataRow)
            : base(dataRow) { }

        /// <summary>
        /// 内存构造方法-低级别的外部事务协调
        /// </summary>
        public CHART(DataRow dataRow, IBusinessModel outer)
            : base(dataRow, outer) { }

        /// <summary>
        /// 内存构造方法-独立事务
        /// </summary>
        public CHART(DataRow dataRow, Transaction transaction)
            : base(dataRow, transaction) { }

        /// <summary>
        /// 填充对象集合
        /// </summary>
        /// <param name="whereSQLString">Where条件的Sql语句，不需要写Where</param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        public List<CHART> FillCollection(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            List<CHART> rets = new List<CHART>();
            DataTable dataTable = this.FillDataTable(whereSQLString, Parameters);
            foreach (DataRow dr in dataTable.Rows)
            {
                // Items use the outer-model constructor, so they work with this instance rather
                // than opening their own transactions.
                rets.Add(new CHART(dr, this));
            }
            return rets;
        }

        /// <summary>
        /// 删除图表信息
        /// </summary>
        /// <param name="keyValue"></param>
        public override void Delete(ValueType keyValue)
        {
            ///存在子图表，则不允许删除
            if (this.GetCount("WHERE CHART_PID = " + keyValue) > 0)
            {
                // The child check runs before both deletes, so a chart that still has children
                // keeps its T_CHARTCONFIG rows and its own row. Otherwise its config rows are
                // removed first, then the chart itself through base.Delete.
                throw new Exception("存在子级图表，无法删除！");
            }
            ///删除图表配置
            this.ExecuteNonQuery("DELETE FROM " + ServiceRemoting.CurrentSchema + ".T_CHARTCONFIG WHERE CHART_ID  = " + keyValue);
            ///删除图表
            base.Delete(keyValue);
        }

        /// <summary>
        /// 绑定指定图表类型的子级图表
        /// </summary>
        /// <param name="listItems">列表值</param>
        /// <param name="pid">父级图表编号</param>
        /// <param name="disableValue">禁止选择</param>
        /// <param name="Level">层级</param>
        /// <param name="ChartType">图表类型</param>
        /// <param name="ChartState">图表状态</param>
        /// <param name="dtChart">图表数据源集合</param>
        public void BindingDropdownlist(List<ListItemEx> listItems, string pid, string disableValue = "", int Level = 0, string ChartType = "", string ChartState = "", DataTable dtChart = null)
        {
            // Only the top-level call queries the database; each recursive call receives this same
            // table.
            if (dtChart == null)
                dtChart = GetBindingDataSource(ChartType, ChartState);

            // Depth-first: each chart is added just before its descendants, and Level counts
            // depth. For example, with root A holding child B and sibling root C, the list is A
            // (0), B (1), C (0).
            foreach (DataRow dr in dtChart.Select("CHART_PID = " + pid, "CHART_INDEX,CHART_ID"))
            {
                // Skipping the disabled id also skips its whole subtree, because the recursion
                // below never runs for it. Neither that chart nor any of its descendants can be
                // chosen.
                if (dr["CHART_ID"].ToString() == disableValue)
                    continue;
                ListItemEx li = new ListItemEx();

                li.Text = dr["CHART_NAME"].ToString();
                li.Value = dr["CHART_ID"].ToString();
                li.Level = Level;
                listItems.Add(li);
                BindingDropdownlist(listItems, li.Value, disableValue, Level + 1, ChartType, ChartState, dtChart);
            }
        }

        /// <summary>
        /// 绑定图表枚举树
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="pid"></param>
        /// <param name="obscureName"></param>
        /// <param name="ChartType"></param>
        /// <param name="ChartState"></param>
        /// <param name="dtChart"></param>
        /// <param name="ShowTarget"></param>
        /// <param name="NavigateUrl"></param>
        public void BindingEnumTreeView(TreeNodeCollection nodes, string pid, string obscureName = "", string ChartType = "", string ChartState = "", DataTable dtChart = null, bool ShowTarget = false, string NavigateUrl = "javascript:void(0);")
        {
            if (dtChart == null)
                dtChart = GetBindingDataSource(ChartType, ChartState);

            // Reads the CHART_TYPE enum values from the dictionary. Each value becomes one
            // top-level node, whether or not any chart has that type.
            SuperMap.RealEstate.CoreFrameWork.Dictionary.Business.FieldExplain fieldExplain = CoreFrameWork.DictionaryHelper.GetFieldExplain("CHART_TYPE", Transaction);
            SuperMap.RealEstate.CoreFrameWork.Dictionary.Business.FieldEnum fieldEnum = new CoreFrameWork.Dictionary.Business.FieldEnum(Transaction);
            DataTable dt = fieldEnum.FillDataTable("WHERE FIELDEXPLAIN_ID = " + fieldExplain.FieldExplain_ID);
            foreach (DataRow drChartType in dt.Select("", "FIELDENUM_INDEX,FIELDENUM_VALUE"))
            {
                TreeNode node = new TreeNode();
                node.Text = drChartType["FIELDENUM_NAME"].ToString();
                node.Value = drChartType["FIELDENUM_VALUE"].ToString();
                node.ImageUrl = "/Portal/Icons/16/chart_organisation_add.png";
                if (ShowTarget && !string.IsNullOrWhiteSpace(NavigateUrl))
                {
                    // Adds CHART_TYPE with an encrypted value, joined with & when the URL already
                    // has a query string and with ? otherwise.
                    node.NavigateUrl = NavigateUrl + (NavigateUrl.Contains("?") ? "&" : "?") + "CHART_TYPE=" + node.Value.ToEncrypt();
                }
                else
                {
                    node.NavigateUrl = "javascript:void(0);";
                }
                // Sets RowFilter on the shared table's DefaultView and copies the matching rows
                // into a new table. The filter is left on dtChart's DefaultView after this method
                // returns.
                dtChart.DefaultView.RowFilter = "CHART_TYPE = '" + drChartType["FIELDENUM_VALUE"] + "'";
                DataTable currentChartDataTable = dtChart.DefaultView.ToTable();
                //校验是否存在需要显示的下级模块
                if (currentChartDataTable.Rows.Count > 0)
                {
                    // Recursion starts at parent -1 inside this type's rows only. A chart whose
                    // parent has another type is not in currentChartDataTable and does not appear
                    // under this node.
                    BindingTreeView(node.ChildNodes, "-1", obscureName, ChartType, ChartState, currentChartDataTable, ShowTarget, NavigateUrl);
                }
                // With no name filter every node is kept. Otherwise a node stays if its text
                // contains the filter or any of its children survived. Because children are bound
                // first, a match deep in the tree keeps all its ancestors.
                if (string.IsNullOrWhiteSpace(obscureName) || node.Text.Contains(obscureName) || node.ChildNodes.Count > 0)
                {
                    nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// 绑定树菜单
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="pid"></param>
        /// <param name="obscureName"></param>
        /// <param name="ChartType"></param>
        /// <param name="ChartState"></param>
        /// <param name="dtChart"></param>
        /// <param name="ShowTarget"></param>
        /// <param name="NavigateUrl"></param>
        public void BindingTreeView(TreeNodeCollection nodes, string pid, string obscureName = "", string ChartType = "", string ChartState = "", DataTable dtChart = null, bool ShowTarget = false, string NavigateUrl = "javascript:void(0);")
        {
            if (dtChart == null)
                dtChart = GetBindingDataSource(ChartType, ChartState);

            // Siblings are ordered by type, then CHART_INDEX, then id.
            DataRow[] drs = dtChart.Select("CHART_PID = " + pid, "CHART_TYPE,CHART_INDEX,CHART_ID");
            foreach (DataRow dr in drs)
            {
                TreeNode node = new TreeNode();
                node.Text = dr["CHART_NAME"].ToString();
                node.Value = dr["CHART_ID"].ToString();
                if (ShowTarget && !string.IsNullOrWhiteSpace(NavigateUrl))
                {
                    // The link carries the chart's own id, encrypted, as CHART_ID.
                    node.NavigateUrl = NavigateUrl + (NavigateUrl.Contains("?") ? "&" : "?") + "CHART_ID=" + node.Value.ToEncrypt();
                }
                else
                {
                    node.NavigateUrl = "javascript:void(0);";
                }
                // Children are bound before the filter check below, so the check can see whether
                // any child survived.
                BindingTreeView(node.ChildNodes, node.Value, obscureName, ChartType, ChartState, dtChart, ShowTarget, NavigateUrl);
                if (string.IsNullOrWhiteSpace(obscureName) || node.Text.Contains(obscureName) || node.ChildNodes.Count > 0)
                {
                    nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// 获取图表下拉框绑定数据源
        /// </summary>
        /// <param name="ChartType"></param>
        /// <param name="ChartState"></param>
        /// <returns></returns>
        public DataTable GetBindingDataSource(string ChartType = "", string ChartState = "")
        {
            // Stays empty when neither filter is given, and FillDataTable then returns every
            // chart.
            string _RefineField = string.Empty;

            //ChartType编码枚举不传值，则获取所有配置的图表
            if (!string.IsNullOrWhiteSpace(ChartType))
            {
                // Quotes are doubled first, then each comma closes and reopens a literal. For
                // example, ChartType "Line,Pie" gives CHART_TYPE IN ('Line','Pie').
                _RefineField += (_RefineField == "" ? "WHERE " : " AND ") + "CHART_TYPE IN ('" + ChartType.Replace("'", "''").Replace(",", "','") + "')";
            }
            //ChartState编码枚举不传值，则获取所有图表
            if (!string.IsNullOrWhiteSpace(ChartState))
            {
                // Keeps only digits, commas and minus signs. For example, "1, 2" becomes "1,2".
                string _SafeState = new string(ChartState.Where(c => char.IsDigit(c) || c == ',' || c == '-').ToArray());
                // The first condition gets WHERE and any later one gets AND. For example, both
                // filters give "WHERE CHART_TYPE IN ('Line') AND CHART_STATE IN (1,2)".
                _RefineField += (_RefineField == "" ? "WHERE " : " AND ") + "CHART_STATE IN (" + _SafeState + ")";
            }
            return FillDataTable(_RefineField);
        }

        /// <summary>
        /// 获取子图表
        /// </summary>
        /// <param name="ChartType"></param>
        /// <param name="ChartState"></param>
        /// <param name="_SearchDataTable"></param>
        public void GetSubChart(ref string RetString, string Pid, string ChartType = "", string ChartState = "", DataTable _SearchDataTable = null)
        {
            if (_SearchDataTable == null)
                _SearchDataTable = GetBindingDataSource(ChartType, ChartState);

            // Collects every descendant id of Pid, but not Pid itself, depth-first into a comma
            // list. For example, Pid 1 with children 2 (which has child 4) and 3 yields "2,4,3"
            // from an empty RetString.
            DataRow[] drSub = _SearchDataTable.Select("CHART_PID = " + Pid);
            // Leaves end the recursion. A non-empty RetString passed in is extended after a comma.
            if (drSub.Length == 0) return;
            foreach (DataRow _drSub in drSub)
            {
                RetString += (RetString == "" ? "" : ",") + _drSub["CHART_ID"];
                GetSubChart(ref RetString, _drSub["CHART_ID"].ToString(), ChartType, ChartState, _SearchDataTable);
            }
        }

        /// <summary>
        /// 生成图表代码
        /// </summary>
        /// <param name="_Chart">图表代码</param>
        /// <param name="ChartType">图表名称</param>
        /// <param name="ChartTitle">图标标题</param>
        /// <param name="_ChartSettingModel">图标属性配置</param>
        public static void GetChartCode(Transaction transaction, StringBuilder _Chart, string ChartType, string ChartTitle, ChartSettingModel _ChartSettingModel)
        {
            // bodySize keeps height 230 unless the top-level config below supplies a height.
            string paramsName = "", paramsValue = "", bodySize = "height: 230";

            _Chart.AppendLine("import numeral from \"numeral\";");
            _Chart.AppendLine("import useRequest from \"@ahooksjs/use-request\";");
            _Chart.AppendLine("import { Card } from 'antd';");
            _Chart.AppendLine("import { useEffect } from 'react';");
            _Chart.AppendLine("");

            // ChartType names both the imported plots component and the generated identifiers. For
            // example, "Line" gives ChartLine, getLineData and LineData.
            _Chart.AppendLine("import { " + ChartType + " } from '@ant-design/plots';");
            _Chart.AppendLine("");

            #region 带参数则取参数的请求路径
            INTERFACE _INTERFACE = new INTERFACE(transaction);
            _INTERFACE.INTERFACE_ID_Encrypt = _ChartSettingModel.InterfaceId.ToEncrypt();
            // Loads the interface by encrypted id. The service import is written only when this
            // lookup succeeds.
            if (_INTERFACE.Select())
            {
                // For a Select interface, the import comes from a child interface whose name
                // starts with 获取列表. If no such child exists, no import is written.
                if (_INTERFACE.INTERFACE_TYPE == (int)DataBaseOption.Select)
                {
                    DataTable dt = _INTERFACE.FillDataTable("WHERE INTERFACE_PID = '" + _INTERFACE.INTERFACE_ID + "' AND INTERFACE_NAME like '获取列表%'");
                    if (dt.Rows.Count > 0)
                    {
                        // ResetProperty clears the parent's loaded values before the child is
                        // selected into the same object. Later code then reads the child's route
                        // and PARAMS_FORMAT.
                        _INTERFACE.ResetProperty();
                        _INTERFACE.INTERFACE_ID_Encrypt = dt.Rows[0]["INTERFACE_ID"].ToEncrypt();
                        _INTERFACE.Select();
                        // The imported function name is the third route segment in lower case. For
                        // example, "/api/Orders" splits into "", "api", "Orders", giving orders.
                        _Chart.AppendLine("import { " + _INTERFACE.INTERFACE_ROUTE.Split('/')[2].ToLower() + " } from '../service';");
                    }
                }
                else
                {
                    _Chart.AppendLine("import { " + _INTERFACE.INTERFACE_ROUTE.Split('/')[2].ToLower() + " } from '../service';");
                }
                _Chart.AppendLine("");
            }
            #endregion

            #region 定义参数
            // Each parameter becomes an optional lower-case prop. paramsName builds the
            // destructuring list, such as "id, year". paramsValue builds request pairs with the
            // original-case key, such as "Id: id, Year: year".
            if (_ChartSettingModel.ParamsDataList != null && _ChartSettingModel.ParamsDataList.Count > 0)
            {
                _Chart.AppendLine("type ParamsProps = {");
                foreach (ParamsDataModel _ParamsData in _ChartSettingModel.ParamsDataList)
                {
                    _Chart.AppendLine(CommonHelper.GetTabChar() + _ParamsData.ChartParams.ToLower() + "?: " + _ParamsData.DataFormat + ", // " + _ParamsData.ParamsComment);
                    paramsName += (paramsName == "" ? "" : ", ") + _ParamsData.ChartParams.ToLower();
                    paramsValue += (paramsValue == "" ? "" : ", ") + _ParamsData.ChartParams + ": " + _ParamsData.ChartParams.ToLower();
                }
                _Chart.AppendLine("}");
                _Chart.AppendLine("");
            }
            #endregion

            #region 设置图表高度和宽度
            if (_ChartSettingModel.ChartConfigList.Count > 0)
            {
                // Only top-level (PID -1) height and width rows with a non-blank subvalue count.
                // For example, height 300 and width 500 give "height: 300, width:500".
                if (_ChartSettingModel.ChartConfigList.Exists(o => o.CHARTCONFIG_PID == -1 && o.CHARTCONFIG_VALUE == "height" && !string.IsNullOrWhiteSpace(o.CHARTCONFIG_SUBVALUE)))
                    bodySize = "height: " + _ChartSettingModel.ChartConfigList.Find(o => o.CHARTCONFIG_PID == -1 && o.CHARTCONFIG_VALUE == "height").CHARTCONFIG_SUBVALUE;
                if (_ChartSettingModel.ChartConfigList.Exists(o => o.CHARTCONFIG_PID == -1 && o.CHARTCONFIG_VALUE == "width" && !string.IsNullOrWhiteSpace(o.CHARTCONFIG_SUBVALUE)))
                    bodySize += ", width:" + _ChartSettingModel.ChartConfigList.Find(o => o.CHARTCONFIG_PID == -1 && o.CHARTCONFIG_VALUE == "width").CHARTCONFIG_SUBVALUE;
            }
            #endregion

            #region 生成图表代码
            // The component takes destructured props only when parameters were defined; otherwise
            // it has an empty parameter list.
            _Chart.AppendLine("const Chart" + ChartType + " = (" + (paramsName == "" ? "" : "{ " + paramsName + " }: ParamsProps") + ") => {");
            #region 发送请求
            // The request calls the same lower-cased route segment that was imported above, and
            // exposes run, loading and data under ChartType-based names.
            _Chart.AppendLine(CommonHelper.GetTabChar() + "const { run: get" + ChartType + "Data, loading: dataLoading, data: " + ChartType + "Data } = useRequest(async () => await " + _INTERFACE.INTERFACE_ROUTE.Split('/')[2].ToLower() + "({");
            // PARAMS_FORMAT 5 nests the pairs in a searchParameter object. Any other format writes
            // them directly into the request object.
            if (_INTERFACE.PARAMS_FORMAT == 5)
            {
                _Chart.AppendLine(CommonHelper.GetTabChar(2) + "searchParameter: { " + paramsValue + " }");
            }
            else
            {
                _Chart.AppendLine(CommonHelper.GetTabChar(2) + paramsValue);
            }
            _Chart.AppendLine(CommonHelper.GetTabChar() + "}));");
            _Chart.AppendLine(CommonHelper.GetTabChar() + "useEffect(() => {");
            _Chart.AppendLine(CommonHelper.GetTabChar(2) + "get" + ChartType + "Data()");
            // The effect depends on the run function and on every parameter, so a change in any
            // prop reruns the request.
            _Chart.AppendLine(CommonHelper.GetTabChar() + "}, [get" + ChartType + "Data, " + paramsName + "])");
            #endregion
            _Chart.AppendLine(CommonHelper.GetTabChar() + "const config = {");

            // Writes the config body from the top-level rows (PID -1) at two tabs, as an object
            // rather than an array.
            GetChartAttribute(_Chart, ChartType, 2, -1, false, _ChartSettingModel.ChartConfigList);

            _Chart.AppendLine(CommonHelper.GetTabChar() + "};");
            _Chart.AppendLine(CommonHelper.GetTabChar() + "return (");
            _Chart.AppendLine(CommonHelper.GetTabChar(2) + "<Card");
            _Chart.AppendLine(CommonHelper.GetTabChar(3) + "title=\"" + ChartTitle + "\"");
            _Chart.AppendLine(CommonHelper.GetTabChar(3) + "bordered={false}");
            _Chart.AppendLine(CommonHelper.GetTabChar(3) + "bodyStyle={{ padding: 0, paddingLeft: 20, " + bodySize + " }}>");
            _Chart.AppendLine(CommonHelper.GetTabChar(3) + "<" + ChartType + " {...config} />");
            _Chart.AppendLine(CommonHelper.GetTabChar(2) + "</Card>");
            _Chart.AppendLine(CommonHelper.GetTabChar() + ");");
            _Chart.AppendLine("};");
            _Chart.AppendLine("");
            _Chart.AppendLine("export default Chart" + ChartType + ";");
            #endregion
        }

        /// <summary>
        /// 获取图表属性
        /// </summary>
        /// <param name="_Chart"></param>
        /// <param name="ChartType"></param>
        /// <param name="TabCharIndex"></param>
        /// <param name="ChartConfigPid"></param>
        /// <param name="isArrayByPid"></param>
        /// <param name="ChartConfigList"></param>
        /// <param name="CurCount"></param>
        public static void GetChartAttribute(StringBuilder _Chart, string ChartType, int TabCharIndex, int ChartConfigPid, bool isArrayByPid, List<CHARTCONFIGModel> ChartConfigList, int CurCount = 0)
        {
            // Top-level rows of one parent are grouped by CHARTCONFIG_INDEX. When the parent is an
            // array, each group becomes one {…} element, so rows with index 0 form the first
            // element and index 1 the second.
            foreach (var obj in ChartConfigList.FindAll(o => o.CHARTCONFIG_PID == ChartConfigPid).GroupBy(p => p.CHARTCONFIG_INDEX).Select(p => new { index = p.Key, list = p.ToList() }))
            {
                if (isArrayByPid)
                {
                    _Chart.AppendLine(CommonHelper.GetTabChar(TabCharIndex) + "{");
                }
                foreach (CHARTCONFIGModel chartconfigModel in obj.list)
                {
                    // Top-level height and width are skipped because GetChartCode already placed
                    // them in the Card's bodyStyle. At deeper levels, keys with these names are
                    // written normally.
                    if (ChartConfigPid != -1 || (chartconfigModel.CHARTCONFIG_VALUE != "height" && chartconfigModel.CHARTCONFIG_VALUE != "width"))
                    {
                        // A row with child rows becomes a nested array or object. The recursion
                        // indents one step deeper and passes whether this row is an array, so its
                        // children are wrapped as elements.
                        if (ChartConfigList.Exists(o => o.CHARTCONFIG_PID == chartconfigModel.CHARTCONFIG_ID))
                        {
                            // Keys ending in Fieldalias take their key name from the subvalue
                            // instead of the value.
                            string _ValueProp = chartconfigModel.CHARTCONFIG_VALUE.EndsWith("Fieldalias") ? chartconfigModel.CHARTCONFIG_SUBVALUE : chartconfigModel.CHARTCONFIG_VALUE;
                            if (chartconfigModel.CHARTCONFIG_ARRAY == (int)ModelChoose.Choose)
                            {
                                _Chart.AppendLine(CommonHelper.GetTabChar(TabCharIndex + (isArrayByPid ? 1 : 0)) + _ValueProp + ": [");//声明数组
                            }
                            else
                            {
                                _Chart.AppendLine(CommonHelper.GetTabChar(TabCharIndex + (isArrayByPid ? 1 : 0)) + _ValueProp + ": {");//声明对象
                            }
                            GetChartAttribute(_Chart, ChartType, TabCharIndex + 1 + (isArrayByPid ? 1 : 0), chartconfigModel.CHARTCONFIG_ID.Value, chartconfigModel.CHARTCONFIG_ARRAY == (int)ModelChoose.Choose, ChartConfigList);
                            if (chartconfigModel.CHARTCONFIG_ARRAY == (int)ModelChoose.Choose)
                            {
                                _Chart.AppendLine(CommonHelper.GetTabChar(TabCharIndex + (isArrayByPid ? 1 : 0)) + "], // " + chartconfigModel.CHARTCONFIG_NAME);//结尾括号
                            }
                            else
                            {
                                _Chart.AppendLine(CommonHelper.GetTabChar(TabCharIndex + (isArrayByPid ? 1 : 0)) + "}, // " + chartconfigModel.CHARTCONFIG_NAME);//结尾括号
                            }
                        }
                        else if (chartconfigModel.CHARTCONFIG_VALUE == "data")
                        {
                            if (chartconfigModel.CHARTCONFIG_ARRAY == (int)ModelChoose.Choose)
                            {
                                _Chart.AppendLine(CommonHelper.GetTabChar(TabCharIndex) + "data: !dataLoading ? [" + ChartType + "Data?.data, " + ChartType + "Data?.data] : [[],[]],");//赋值数组
                            }
                            else
                            {
                                _Chart.AppendLine(CommonHelper.GetTabChar(TabCharIndex) + "data: !dataLoading ? " + ChartType + "Data?.data : [],");//赋值数据
                            }
                        }
                        else
                        {
                            // Any other leaf is written as key: subvalue, with the subvalue
                            // inserted unquoted as a script expression. String values must
                            // therefore carry their own quotes in the stored config.
                            _Chart.AppendLine(CommonHelper.GetTabChar(TabCharIndex + (isArrayByPid ? 1 : 0)) + chartconfigModel.CHARTCONFIG_VALUE + ": " + chartconfigModel.CHARTCONFIG_SUBVALUE + ", // " + chartconfigModel.CHARTCONFIG_NAME);//赋值
                        }
                    }
                }
                if (isArrayByPid)
                {
                    // Closes the array element opened for this index group.
                    _Chart.AppendLine(CommonHelper.GetTabChar(TabCharIndex) + "},");
                }
            }
        }

    }
}
