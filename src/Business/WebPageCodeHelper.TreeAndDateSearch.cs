/*
 * Generates front-end page source (JSX for ProCard, ProTable, Tree and Menu components) by
 * appending lines to a caller-owned StringBuilder; nothing is returned. BuildTreeAndProTable wraps
 * an already built table string in a two-pane ProCard: a collapsible left pane holding a tree or
 * menu configured from webPageCodeModel.treeViewModel, and a right pane holding the table. The two
 * BuildDateSearchControl overloads emit column-definition fragments, one for a single date field
 * and one for a date-range search field, and both hand initial-value output to
 * SetDateInitialValue. Every line is prefixed with GetTabChar at a level raised by StartIndex, so
 * callers nest a fragment deeper by passing a larger StartIndex.
 */
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using System;
using System.Text;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using static SuperMap.RealEstate.FrameWork.Platform.Business.CommonHelper;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    /// <summary>
    /// 页面代码构建辅助类
    /// </summary>
    public partial class WebPageCodeHelper
    {


        /// <summary>
        /// ProTable+左侧树 的代码
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="webPageCodeModel"></param>
        /// <param name="ProTableCode"></param>
        /// <param name="StartIndex"></param>
        public static void BuildTreeAndProTable(StringBuilder stringBuilder, WebPageCodeModel webPageCodeModel, string ProTableCode, int StartIndex = 0)
        {
            // The five tree settings are read once up front; TreeViewWidth must be non-null
            // because Trim is called on it, and SelectTreeFresh is true only when SelectFresh is
            // exactly "1".
            var treeViewType = webPageCodeModel.treeViewModel.TreeViewType;
            var usedDefinedMode = webPageCodeModel.treeViewModel.UsedDefinedModeValue;
            var dataMode = webPageCodeModel.treeViewModel.DataMode;
            var treeViewWidth = webPageCodeModel.treeViewModel.TreeViewWidth.Trim();
            var SelectTreeFresh = webPageCodeModel.treeViewModel.SelectFresh == "1";

            // Outer split container, closed by the last line of this method, so the left tree pane
            // and the right table pane sit side by side.
            stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "<ProCard split=\"vertical\" style={{ backgroundColor: '#fff' }}>");

            stringBuilder.AppendLine(GetTabChar(4 + StartIndex) + "<ProCard");
            stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "className=\"pageTable-leftnav\"");
            stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "bodyStyle={{ padding: 0, paddingTop: 20, paddingLeft: 20 }}");
            // Any non-blank UsedDefinedModeValue switches to the user-defined category mode, which
            // changes the header buttons, the title, the tree key field, the default expanded key
            // and the check handler below; the generated page must define handleCategoryVisible,
            // collapsible and setCollapsible for this output to compile.
            if (!string.IsNullOrWhiteSpace(usedDefinedMode))
            {
                stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "headStyle={{ paddingRight: 10, paddingLeft: 20 }}");
                stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "extra={<>");
                // The category-update button is rendered only while the pane is expanded, whereas
                // the fold toggle is always shown.
                stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "{!collapsible && <Tooltip title=\"更新类别\">");
                stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "<Button type=\"text\" size='small'><DiffTwoTone style={{fontSize:16}} onClick={() => { handleCategoryVisible(true) }} /></Button>");
                stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "</Tooltip>}");
                stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "<Button type=\"text\" size='small'><MenuFoldOutlined onClick={() => { setCollapsible(!collapsible) }} /></Button>");
                stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "</>}");
            }
            else
            {
                // Outside the user-defined mode the header extra is just the fold toggle, with no
                // category button.
                stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "extra={<MenuFoldOutlined onClick={() => { setCollapsible(!collapsible) }} />}");
            }
            // The pane width toggles between the configured width and a fixed 60px; for a
            // TreeViewWidth of " 300px " the emitted line is colSpan={!collapsible ? "300px" :
            // "60px"}.
            stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "colSpan={!collapsible ? \"" + treeViewWidth + "\" : \"60px\"}");
            if (!string.IsNullOrWhiteSpace(usedDefinedMode))
            {
                stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "title={!collapsible ? \"可筛选类别\" : \"\"}");
            }
            else
            {
                // DataMode picks the pane title; any value not listed here emits no title line at
                // all, leaving the card untitled.
                switch (dataMode)
                {
                    case "1000":
                    case "1100":
                        stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "title={!collapsible ? \"请选择服务区\" : \"\"}");
                        break;
                    case "1200":
                    case "1400":
                        stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "title={!collapsible ? \"请选择门店\" : \"\"}");
                        break;
                    case "2000":
                        stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "title={!collapsible ? \"请选择经营业态\" : \"\"}");
                        break;
                    case "1300":
                        stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "title={!collapsible ? \"请选择业主单位\" : \"\"}");
                        break;
                    case "3000":
                        stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "title={!collapsible ? \"请选择商品类别\" : \"\"}");
                        break;
                    case "3100":
                        stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "title={!collapsible ? \"请选择商品自定义类别\" : \"\"}");
                        break;
                }
            }
            stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "headerBordered");
            stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "collapsed={collapsible}");
            stringBuilder.AppendLine(GetTabChar(4 + StartIndex) + ">");
            // TreeViewType "2" yields a single-select Menu; every other value, including empty or
            // null, falls through to the checkable Tree.
            if (treeViewType == "2") //菜单
            {
                // The menu is only mounted once treeLoading is false, and its selection flows
                // through loadSelectedId, which is also passed to getMenuDom so nested items use
                // the same handler.
                stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "{!treeLoading && <Menu");
                stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "mode=\"inline\"");
                stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "style={{ height: 610, overflowY: 'auto', overflowX: 'hidden' }}");
                stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "selectedKeys={selectedId}");
                stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "onSelect={(item) => {");
                stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "loadSelectedId(item)");
                stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "}}");
                stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + ">");
                stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "{getMenuDom(treeView, loadSelectedId)}");
                stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "</Menu>}");
            }
            else
            {
                // The tree is rendered only when treeView has items; the real nodes are placed
                // under a synthetic root labelled 全部 with value 0 and key '0-0', so checking the
                // root checks everything.
                stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "{treeView && treeView.length > 0 ? <Tree");
                stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "checkable");
                stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "treeData={!treeLoading ? [{");
                stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "label: '全部',");
                stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "value: 0,");
                stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "key: '0-0',");
                stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "children: treeView");
                stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "}] : []}");
                stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "fieldNames={{");
                stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "title: \"label\",");
                // In user-defined mode the node value doubles as the tree key, so checkedKeys are
                // node values; otherwise the node's own key field is used and values must be read
                // from the checked nodes instead.
                if (!string.IsNullOrWhiteSpace(usedDefinedMode))
                {
                    stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "key: \"value\"");
                }
                else
                {
                    stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "key: \"key\"");
                }
                stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "}}");
                stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "blockNode");
                if (!string.IsNullOrWhiteSpace(usedDefinedMode))
                {
                    // The default expanded key must match the root's key under the chosen
                    // fieldNames: value 0 here because keys are values, '0-0' in the other branch.
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "defaultExpandedKeys={[0]}");
                    // In user-defined mode the raw checkedKeys array, including the root's 0 when
                    // checked, is stored as the selection without filtering.
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "onCheck={(checkedKeys: React.Key[] | any) => {");
                    stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "setSelectedId(checkedKeys)");
                    // The table reload is emitted only when SelectFresh is "1"; otherwise a new
                    // selection takes effect only on the table's next query.
                    if (SelectTreeFresh)
                    {
                        stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "actionRef?.current?.reload()");
                    }
                    stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "return checkedKeys");
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "}}");
                    stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "/> :");
                    // When the category tree is empty and loading has finished, a banner invites
                    // the user to open category setup via handleCategoryVisible instead of showing
                    // a tree.
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "(!treeLoading && <Alert message={<>没有类别，马上去<a onClick={() =>");
                    stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "handleCategoryVisible(true)");
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "}>设置</a></>} banner />)}");
                }
                else
                {
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "defaultExpandedKeys={['0-0']}");
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "onCheck={(checkedKeys: React.Key[] | any, info) => {");
                    // Only checked nodes whose type is 1 count, so the root and other grouping
                    // nodes are dropped; checked leaves with values 5 and 8 produce the string
                    // "5,8", and no matching node produces ''.
                    stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "const selectedIds = info.checkedNodes.filter(n => n?.type === 1)");
                    stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "setSelectedId(selectedIds.map(n => n?.value)?.toString() || '')");
                    if (SelectTreeFresh)
                    {
                        stringBuilder.AppendLine(GetTabChar(7 + StartIndex) + "actionRef?.current?.reload()");
                    }
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "}}");
                    // This line is emitted into the generated page as a commented-out prop, not
                    // executed here.
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "// switcherIcon={<PlusOutlined />}");
                    // An empty tree outside user-defined mode renders an empty string rather than
                    // the banner.
                    stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "/> : ''}");
                }
            }
            stringBuilder.AppendLine(GetTabChar(4 + StartIndex) + "</ProCard>");

            // ProTableCode is appended verbatim with no added prefix, so the caller must indent it
            // to fit inside this card.
            stringBuilder.AppendLine(GetTabChar(4 + StartIndex) + "<ProCard bodyStyle={{ paddingTop: 0, paddingBottom: 0, paddingRight: 0 }}>");
            stringBuilder.AppendLine(ProTableCode);
            stringBuilder.AppendLine(GetTabChar(4 + StartIndex) + "</ProCard>");


            stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "</ProCard>");
        }


        /// <summary>
        /// 此方法处理的是单个查询日期的代码片段
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="DateFormat">0：DateTime  1：Date  2：DateMonth  3：DateYear</param>
        /// <param name="DefaultDateValue"></param>
        /// <param name="StartIndex"></param>
        public static void BuildDateSearchControl(StringBuilder stringBuilder, string DateFormat, string DefaultDateValue = "", int StartIndex = 3)
        {
            // DateFormat is compared as a string; any value other than "0" to "3" appends nothing.
            // Formats "0" and "1" share the YYYY-MM-DD initial-value format and differ only in
            // valueType. Each case passes false to SetDateInitialValue, whereas the range overload
            // passes true.
            switch (DateFormat)
            {
                case "0":
                    // Lines here use StartIndex directly (default 3), unlike the range overload,
                    // which adds 2 to 6 to a StartIndex defaulting to 0.
                    stringBuilder.AppendLine(GetTabChar(StartIndex) + "valueType: 'dateTime',");
                    SetDateInitialValue(stringBuilder, DefaultDateValue, "YYYY-MM-DD", false);
                    break;
                case "1":
                    stringBuilder.AppendLine(GetTabChar(StartIndex) + "valueType: 'date',");
                    SetDateInitialValue(stringBuilder, DefaultDateValue, "YYYY-MM-DD", false);
                    break;
                case "2":
                    stringBuilder.AppendLine(GetTabChar(StartIndex) + "valueType: 'dateMonth',");
                    SetDateInitialValue(stringBuilder, DefaultDateValue, "YYYY-MM", false);
                    break;
                case "3":
                    stringBuilder.AppendLine(GetTabChar(StartIndex) + "valueType: 'dateYear',");
                    SetDateInitialValue(stringBuilder, DefaultDateValue, "YYYY", false);
                    break;
            }
        }

        /// <summary>
        /// 此方法处理的是日期范围的代码片段
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="DateFormat"></param>
        /// <param name="StartDateValue"></param>
        /// <param name="EndDateValue"></param>
        /// <param name="DefaultDateValue"></param>
        /// <param name="StartIndex"></param>
        public static void BuildDateSearchControl(StringBuilder stringBuilder, string DateFormat, string StartDateValue, string EndDateValue, string DefaultDateValue, int StartIndex = 0)
        {
            // The surrounding braces are written whatever DateFormat is, so an unrecognised format
            // still appends an empty object entry.
            stringBuilder.AppendLine(GetTabChar(2 + StartIndex) + "{");
            switch (DateFormat)
            {
                case "0":
                case "1":
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "title: '查询时间',");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "dataIndex: 'search_date',");
                    // "0" gives a date-time range picker and "1" a date-only range; both share the
                    // search_date field and the same transform.
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "valueType: '" + ((DateFormat == "0" ? "dateTimeRange" : "dateRange")) + "',");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "hideInTable: true,");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "hideInDescriptions: true,");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "search: {");
                    stringBuilder.AppendLine(GetTabChar(4 + StartIndex) + "transform: (value) => {");
                    stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "return {");
                    // StartDateValue and EndDateValue are inserted raw as object keys in the
                    // search transform, so they must be valid JavaScript property names;
                    // "StartDate" yields StartDate: value[0], splitting the picked range into two
                    // request parameters.
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + StartDateValue + ": value[0],");
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + EndDateValue + ": value[1],");
                    stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "};");
                    stringBuilder.AppendLine(GetTabChar(4 + StartIndex) + "},");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "},");
                    SetDateInitialValue(stringBuilder, DefaultDateValue, "YYYY-MM-DD", true);
                    break;
                case "2":
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "title: '查询月份',");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "dataIndex: 'search_months',");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "valueType: 'dateRange',");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "hideInTable: true,");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "hideInDescriptions: true,");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "search: {");
                    stringBuilder.AppendLine(GetTabChar(4 + StartIndex) + "transform: (value) => {");
                    stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "return {");
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "// format中的格式决定入参内容");
                    // Month ranges are widened to whole months before being sent: the start
                    // becomes the first day of its month and the end the last day of its month,
                    // both formatted YYYY-MM-DD, so a two-month pick covers every day of both
                    // months.
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + StartDateValue + ": moment(value[0]).startOf(\"month\").format('YYYY-MM-DD'),");
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + EndDateValue + ": moment(value[1]).endOf(\"month\").format('YYYY-MM-DD'),");
                    stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "};");
                    stringBuilder.AppendLine(GetTabChar(4 + StartIndex) + "},");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "},");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "fieldProps: {");
                    // The picker works at month granularity and shows YYYY-MM, while the transform
                    // above still sends full dates.
                    stringBuilder.AppendLine(GetTabChar(4 + StartIndex) + "picker: \"month\",");
                    stringBuilder.AppendLine(GetTabChar(4 + StartIndex) + "format: 'YYYY-MM',");
                    stringBuilder.AppendLine(GetTabChar(StartIndex) + "},");
                    // The initial value is formatted YYYY-MM to match the month picker's display
                    // format.
                    SetDateInitialValue(stringBuilder, DefaultDateValue, "YYYY-MM", true);
                    break;
                case "3":
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "title: '查询年份',");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "dataIndex: 'search_years',");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "valueType: 'dateRange',");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "hideInTable: true,");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "hideInDescriptions: true,");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "search: {");
                    stringBuilder.AppendLine(GetTabChar(4 + StartIndex) + "transform: (value) => {");
                    stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "return {");
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + "// format中的格式决定入参内容");
                    // Year ranges follow the same pattern as months, widening to the first day of
                    // the start year and the last day of the end year.
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + StartDateValue + ": moment(value[0]).startOf(\"year\").format('YYYY-MM-DD'),");
                    stringBuilder.AppendLine(GetTabChar(6 + StartIndex) + EndDateValue + ": moment(value[1]).endOf(\"year\").format('YYYY-MM-DD'),");
                    stringBuilder.AppendLine(GetTabChar(5 + StartIndex) + "};");
                    stringBuilder.AppendLine(GetTabChar(4 + StartIndex) + "},");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "},");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "fieldProps: {");
                    stringBuilder.AppendLine(GetTabChar(4 + StartIndex) + "picker: \"year\",");
                    stringBuilder.AppendLine(GetTabChar(4 + StartIndex) + "format: 'YYYY',");
                    stringBuilder.AppendLine(GetTabChar(3 + StartIndex) + "},");
                    // The initial value uses YYYY to match the year picker's display format.
                    SetDateInitialValue(stringBuilder, DefaultDateValue, "YYYY", true);
                    break;
            }
            // The trailing comma lets this fragment sit among other column objects inside the
            // columns array.
            stringBuilder.AppendLine(GetTabChar(2 + StartIndex) + "},");
        }







    }
}
