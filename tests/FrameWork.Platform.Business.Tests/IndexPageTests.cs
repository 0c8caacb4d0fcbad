/*
 * Builds a WebPageCodeModel like the page's state and checks fragments of the React index.tsx text
 * that WebPageCodeHelper.GetIndex returns. Page() fills list and editor field tables, lets
 * InitialIndexGridViewEx add the setting columns, then sets those columns the way the page's grids
 * would. Each test changes one part (interface type, list type, tree view, attachment, chart) and
 * asserts on exact lines. "\r" is stripped first so expectations can use "\n" only.
 */
using System.Data;
using System.Text;
using Newtonsoft.Json;
using SuperMap.RealEstate.FrameWork.Platform.Business;
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using Xunit;

namespace FrameWork.Platform.Business.Tests
{
    /// <summary>
    /// React 列表页 index.tsx
    /// </summary>
    public class IndexPageTests
    {
        /// <summary>
        /// INTERFACEMODEL_ID is typed int so that Select("INTERFACEMODEL_ID &gt; 3") and the
        /// ColumnIndex copy work on numbers. The other columns are strings.
        /// </summary>
        private static DataTable ModelTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("INTERFACEMODEL_ID", typeof(int));
            foreach (string column in new[] { "INTERFACEMODEL_NAME", "INTERFACEMODEL_COMMENT", "INTERFACEMODEL_FORMAT", "INTERFACEMODEL_STATE", "MULTI_SEARCH", "ENUM_FIELD", "INTERFACEMODEL_REQUIRED" })
            {
                table.Columns.Add(column);
            }
            return table;
        }

        /// <summary>
        /// 页面文本框的值从不为 null：未填的设置为空串
        /// </summary>
        private static T Filled<T>(T settings)
        {
            // Only string properties still null are set. Values from the object initializer and
            // non-string properties are left as they are.
            foreach (System.Reflection.PropertyInfo property in typeof(T).GetProperties())
            {
                if (property.PropertyType == typeof(string) && property.GetValue(settings) == null)
                {
                    property.SetValue(settings, "");
                }
            }
            return settings;
        }

        /// <summary>
        /// 与页面一致：列表字段与编辑字段经 InitialIndexGridViewEx / InitialEditGridViewEx 补齐设置列
        /// </summary>
        public static WebPageCodeModel Page()
        {
            // List shows STAFF_ID, STAFF_NAME and STAFF_STATE (with enum field). The editor
            // repeats the last two with the same ids.
            DataTable list = ModelTable();
            list.Rows.Add(1, "STAFF_ID", "员工编号", "1", "1", "0", "", "1");
            list.Rows.Add(2, "STAFF_NAME", "员工姓名", "0", "1", "0", "", "1");
            list.Rows.Add(3, "STAFF_STATE", "状态", "1", "1", "0", "STAFF_STATE", "0");
            DataTable editor = ModelTable();
            editor.Rows.Add(2, "STAFF_NAME", "员工姓名", "0", "1", "0", "", "1");
            editor.Rows.Add(3, "STAFF_STATE", "状态", "1", "1", "0", "STAFF_STATE", "0");
            // The loop writes the ShowList, ShowDrawer and ColumnIndex setting columns, and
            // list.Rows[3] is set further down. A fourth row exists only because this call adds
            // it; the three Rows.Add calls above create only three.
            CommonHelper.InitialIndexGridViewEx(list, null, editor);
            foreach (DataRow row in list.Rows)
            {
                row["ShowList"] = 1;
                row["ShowDrawer"] = 1;
                row["ColumnIndex"] = row["INTERFACEMODEL_ID"];
            }
            list.Rows[3]["FieldExplainField"] = "STAFF_STATE";
            // STAFF_NAME is shown, required, control type 0, which the GetIndex test expects as a
            // ProFormText with a required message. STAFF_STATE is shown with an enum field and
            // becomes a TreeSelect.
            editor.Rows[0]["ShowColumn"] = 1;
            editor.Rows[0]["Required"] = 1;
            editor.Rows[0]["ControlType"] = 0;
            editor.Rows[1]["ShowColumn"] = 1;
            editor.Rows[1]["ControlType"] = 0;
            editor.Rows[1]["FieldExplainField"] = "STAFF_STATE";
            // InterfaceType 0 and ListType 1 give a plain list with an editor form. Class name
            // Staff yields StaffTable and the delete parameter staffid.
            return new WebPageCodeModel
            {
                HostInterfaceId = 1,
                InterfaceType = 0,
                ListType = 1,
                InterfaceClassName = "Staff",
                InterfaceModelName = "StaffModel",
                treeViewModel = Filled(new TreeViewModel()),
                interfaceNameSpaceModel = Filled(new InterfaceNameSpaceModel { txtInterfaceName = "getList", txtParamsName = "StaffParams", DDLUniqueName = "STAFF_ID" }),
                searchControlModel = Filled(new SearchControlModel { DDLsearchKeyValue = "STAFF_NAME", DDLsearchKeyText = "员工姓名", DDLselect = "", DDLStartDate = "", DDLEndDate = "" }),
                tableLayoutModel = Filled(new TableLayoutModel { TableTitle = "员工列表", ShowPagination = true, BtnNameToolBar = "新增员工", EditorTitle = "员工", EditorWidth = "600", DrawerWidth = "600", EveryLineCount = 2 }),
                attachmentLayoutModel = Filled(new AttachmentLayoutModel()),
                relateInterfaceModel = Filled(new RelateInterfaceModel()),
                dtGVEModel = list,
                dtEditor = editor,
            };
        }

        [Fact]
        public void GetIndex_PlainListWithEditorForm()
        {
            // The first GetIndex argument is null here. Only the nested-list case below passes a
            // table.
            string index = WebPageCodeHelper.GetIndex(null, Page()).ToString().Replace("\r", "");

            Assert.StartsWith("import React, { Suspense } from 'react';\n", index);
            Assert.Contains("const handelDelete = async (staffid: number) => {\n", index);
            Assert.Contains("const handleAddUpdate = async (fields: StaffModel) => {\n", index);
            Assert.Contains("const StaffTable: React.FC<{ currentUser: CurrentUser | undefined }> = (props) => {\n", index);
            // The enum field STAFF_STATE produces a useRequest whose result is named
            // staff_stateTree.
            Assert.Contains("    const { data: staff_stateTree = [] } = useRequest(async () => {\n        return await getFieldEnumTree({ FieldExplainField: 'STAFF_STATE', sessionName: 'STAFF_STATE' })\n", index);
            Assert.Contains("            title: '查询条件',\n            dataIndex: 'searchKey',\n", index);
            Assert.Contains("                placeholder: \"请输入员工姓名\"\n", index);
            Assert.Contains("                return (!record?.STAFF_ID) ? '' : _?.props.text + 1\n", index);
            Assert.Contains("            dataIndex: 'STAFF_STATE', \n            title: '状态',\n            valueType: 'select',\n", index);
            Assert.Contains("                headerTitle=\"员工列表\" // 列表表头\n", index);
            // The keyword search field comes from DDLsearchKeyValue.
            Assert.Contains("                        keyWord: params.searchKey ? { key: \"STAFF_NAME\", value: params.searchKey } : null, // 关键词查询\n", index);
            Assert.Contains("                            新增员工\n", index);
            // The empty TreeViewModel gives no ProCard. Compare the TreeViewType "1" case, which
            // imports it.
            Assert.DoesNotContain("<ProCard", index);
            // EveryLineCount 2 splits Ant Design's 24-column row into spans of 12.
            Assert.Contains("                    <Row>\n                        <Col span={12}>\n                            <ProFormText\n                                name=\"STAFF_NAME\"\n", index);
            Assert.Contains("                                        message: '请输入员工姓名',\n", index);
            Assert.Contains("                            <Form.Item\n                                name=\"STAFF_STATE\"\n                                label=\"状态\"\n                            >\n" +
                            "                                <TreeSelect\n                                    placeholder=\"请选择状态\"\n", index);
            Assert.Contains("                                    treeData={staff_stateTree}\n", index);
            Assert.EndsWith("}))(StaffTable);\n", index);
        }

        [Fact]
        public void GetIndex_WithoutAttachmentLayoutAndEditorControlsClosed()
        {
            WebPageCodeModel page = Page();
            // A null attachment layout must still yield a complete page.
            page.attachmentLayoutModel = null;
            // Adds ENTRY_DATE and DEPT_PID with ids 4 and 5, so the numeric Select below picks
            // only these two to show.
            page.dtEditor.Rows.Add(4, "ENTRY_DATE", "入职日期", "0", "1", "0", "", "0");
            page.dtEditor.Rows.Add(5, "DEPT_PID", "上级部门", "1", "1", "0", "", "0");
            foreach (DataRow row in page.dtEditor.Select("INTERFACEMODEL_ID > 3"))
            {
                row["ShowColumn"] = 1;
                row["ControlType"] = 0;
            }
            // Rows[2] is ENTRY_DATE. It still renders as a ProFormDatePicker below despite
            // carrying this enum field.
            page.dtEditor.Rows[2]["FieldExplainField"] = "STAFF_STATE";
            string index = WebPageCodeHelper.GetIndex(null, page).ToString().Replace("\r", "");
            Assert.Contains("                            <ProFormDatePicker\n                                name=\"ENTRY_DATE\"\n                                label=\"入职日期\"\n" +
                            "                                width=\"lg\"\n                            />\n", index);
            Assert.Contains("                                name=\"DEPT_PID\"\n                                label=\"上级部门\"\n                            />\n                        </Col>\n", index);
            Assert.EndsWith("}))(StaffTable);\n", index);

            // 关联表的编辑框：操作时间按 24 小时制
            page.RelateClassName = "Cert";
            // Copy gives the related editor its own table, so later edits to dtEditor do not reach
            // it.
            page.dtRelateEditorTable = page.dtEditor.Copy();
            page.relateInterfaceModel = Filled(new RelateInterfaceModel { HostField = "STAFF_ID", RelateField = "STAFF_ID" });
            // No "\r" stripping, since the expected text has no line break.
            index = WebPageCodeHelper.GetIndex(null, page).ToString();
            Assert.Contains("OPERATE_DATE: moment().format('YYYY-MM-DD HH:mm:ss'),", index);

            // 页面单独调用：无表格布局、无接口命名设置
            StringBuilder code = new StringBuilder();
            // BuildListModel also works alone with tableLayoutModel null.
            page.tableLayoutModel = null;
            WebPageCodeHelper.BuildListModel(code, page);
            Assert.Contains("            dataIndex: 'STAFF_NAME', \n", code.ToString().Replace("\r", ""));
            code.Clear();
            // A fresh page keeps the edits above out of the import check.
            page = Page();
            page.interfaceNameSpaceModel = null;
            WebPageCodeHelper.IndexPageImport(code, page);
            // Without naming settings, the model import still uses InterfaceModelName.
            Assert.Contains("import type { StaffModel } from './data';\n", code.ToString().Replace("\r", ""));
        }

        [Fact]
        public void GetIndex_ListOnlyPageWithMenuTreeAndDateTimeRange()
        {
            WebPageCodeModel page = Page();
            // InterfaceType 1 means query only. With start and end date fields and DateFormat "0",
            // search gets a dateTimeRange named search_date. Tree type 2 with SearchParentParams
            // sends PROVINCE_ID.
            page.InterfaceType = 1;
            page.ListType = 2;
            page.treeViewModel = Filled(new TreeViewModel { TreeViewWidth = "250", TreeViewType = "2", DataMode = "1000", SearchParams = "SERVERPART_ID", SearchParentParams = "PROVINCE_ID" });
            page.searchControlModel.DDLStartDate = "START_DATE";
            page.searchControlModel.DDLEndDate = "END_DATE";
            page.searchControlModel.DateFormat = "0";
            string index = WebPageCodeHelper.GetIndex(null, page).ToString().Replace("\r", "");
            // 只查询的接口没有新增/编辑弹出框
            Assert.DoesNotContain("handleAddUpdate", index);
            Assert.DoesNotContain("onDraggaleStart", index);
            Assert.Contains("            title: '查询时间',\n            dataIndex: 'search_date',\n            valueType: 'dateTimeRange',\n", index);
            // For type 1, sortstr follows PROVINCE_ID in the request; for type 2 (below), keyWord
            // does.
            Assert.Contains("                                PROVINCE_ID: currenMenu,\n                                sortstr: sortstr.length ? sortstr.toString() : \"\",\n", index);
            page.InterfaceType = 2;
            index = WebPageCodeHelper.GetIndex(null, page).ToString().Replace("\r", "");
            Assert.Contains("                                PROVINCE_ID: currenMenu,\n                                keyWord: params.searchKey ?", index);
        }

        [Fact]
        public void GetIndex_TreeNestedSummaryAttachmentAndChartRow()
        {
            WebPageCodeModel tree = Page();
            // Tree type 1 brings in ProCard and getServerpartTree. TreeViewWidth "250" is the
            // expanded colSpan, and 60px is used when collapsed.
            tree.treeViewModel = Filled(new TreeViewModel { TreeViewWidth = "250", TreeViewType = "1", DataMode = "1000", DataAuthority = "1", SearchParams = "SERVERPART_ID", SelectFresh = "1" });
            string index = WebPageCodeHelper.GetIndex(null, tree).ToString().Replace("\r", "");
            Assert.Contains("import ProCard from '@ant-design/pro-card'; // 卡片组件\n", index);
            Assert.Contains("import { getFieldEnumTree, getServerpartTree } from \"@/services/options\";", index);
            Assert.Contains("    const { loading: treeLoading, data: treeView = [] } = useRequest(() => { return getServerpartTree(currentUser?.ProvinceCode) })\n", index);
            Assert.Contains("                    colSpan={!collapsible ? \"250\" : \"60px\"}\n", index);
            Assert.Contains("<ProTable<StaffModel>", index);

            WebPageCodeModel nested = Page();
            // ListType 2 with a summary title and DataSummary 2 on STAFF_NAME adds the Typography
            // Text import.
            nested.ListType = 2;
            nested.tableLayoutModel.SummaryTitle = "合计";
            nested.dtGVEModel.Rows[1]["DataSummary"] = 2;
            // An editor field with ControlType 1 and no enum field is filled from staffTree state
            // via setStaffTree instead of an enum request.
            nested.dtEditor.Rows[1]["INTERFACEMODEL_NAME"] = "STAFF_PID";
            nested.dtEditor.Rows[1]["ControlType"] = 1;
            nested.dtEditor.Rows[1]["FieldExplainField"] = "";
            // This case passes the list table as the first GetIndex argument.
            index = WebPageCodeHelper.GetIndex(nested.dtGVEModel, nested).ToString().Replace("\r", "");
            Assert.Contains(", Image, Typography, Modal, Form,", index);
            Assert.Contains("\nconst { Text } = Typography;\n", index);
            Assert.Contains("\n    const [staffTree, setStaffTree] = useState<any[]>();", index);
            Assert.Contains("\n                    setStaffTree(data);\n", index);
            Assert.Contains("                                name=\"STAFF_PID\"\n", index);
            Assert.Contains("\n                                    treeData={staffTree}\n", index);

            WebPageCodeModel attachment = Page();
            // Type 2 attachments with upload enabled add the picture service imports and an upload
            // helper. Pictures are keyed by the record's STAFF_ID, and Accept_Type is copied into
            // accept.
            attachment.attachmentLayoutModel = Filled(new AttachmentLayoutModel { Attachment_Type = "2", UploadAttachment = true, ShowAttachmentValue = "1", Attachment_Field = "STAFF_PHOTO", Accept_Type = ".jpg,.png" });
            index = WebPageCodeHelper.GetIndex(null, attachment).ToString().Replace("\r", "");
            Assert.Contains("import { deletePicture, uploadPicture, getPictureList } from '@/services/picture';\n", index);
            Assert.Contains("const customUploadRequest = async (fileList: UploadFile[], tableId: string) => {\n", index);
            Assert.Contains("        const data = await getPictureList(record?.STAFF_ID, '1')\n", index);
            Assert.Contains("                                const uploadSuccess = await customUploadRequest(waitUpload, success?.STAFF_ID)\n", index);
            Assert.Contains("                                    accept: '.jpg,.png', // 上传的文件格式\n", index);
            Assert.Contains("setPriviewImage(await getBase64(file))\n", index);

            WebPageCodeModel chart = Page();
            // FChartSession holds the chart settings as JSON. The page imports FChart and renders
            // it full width above the table.
            chart.webChartModel = new WebChartModel { FChartValue = "Column", FChartText = "柱状图", FChartTitle = "员工统计", FChartSession = JsonConvert.SerializeObject(ChartCodeTests.Setting("5")) };
            index = WebPageCodeHelper.GetIndex(null, chart).ToString().Replace("\r", "");
            Assert.Contains("import FChart from './components/FChart';\n", index);
            Assert.Contains("                tableExtraRender={() =>\n                    <Row gutter={24}>\n" +
                            "                        <Col xl={24} lg={24} md={24} sm={24} xs={24} style={{ paddingBottom: 10, }}>\n" +
                            "                            {/* 柱状图 */}\n                            <Suspense fallback={null}>\n" +
                            "                                <FChart startdate={searchParams?.STARTDATE}\n                                    area={searchParams?.AREA_CODE} />\n", index);
        }
    }
}
