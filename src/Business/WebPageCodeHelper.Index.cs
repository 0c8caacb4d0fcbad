/*
 * Builds the source text of a React/TypeScript list page, line by line, from a WebPageCodeModel
 * and a DataTable of response fields, and returns it as a StringBuilder. The output is a ProTable
 * list with an optional tree, a detail Drawer, and a draggable Modal holding a ProForm editor.
 * Every helper call (IndexPageImport, BuildProTable, BuildEditModel and the others) receives the
 * same builder and appends to it, so the order of calls here is the order of the emitted text. The
 * same few flags on the model decide whether a block is declared and whether it is later
 * referenced: InterfaceType, the relate-table test, TreeViewWidth and the attachment settings.
 * Because of that, conditions that belong together must be changed together. The method also sets
 * a RowFilter on the caller's dtEditor view, and that filter stays in place after the method
 * returns.
 */
using HZQR.Common;
using Newtonsoft.Json.Linq;
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    public partial class WebPageCodeHelper
    {
        /// <summary>
        /// 生成List列表的数据列
        /// </summary>
        /// <param name="dtWholeResponseModel"></param>
        /// <param name="webPageCodeModel"></param>
        /// <returns></returns>
        public static StringBuilder GetIndex(DataTable dtWholeResponseModel, WebPageCodeModel webPageCodeModel)
        {
            // All text goes into this one builder, from the direct AppendLine calls and from every
            // helper that is passed it. Reordering calls reorders the generated file.
            StringBuilder newString = new StringBuilder();//建立新字符串对象

            // treeModel and layoutModel are used later without null checks (TreeViewWidth,
            // SummaryTitle, DrawerWidth), so the caller must supply both. Only webChartModel is
            // tested for null.
            var treeModel = webPageCodeModel.treeViewModel;
            var layoutModel = webPageCodeModel.tableLayoutModel;
            var webChartModel = webPageCodeModel.webChartModel;

            // Imports are emitted first so that they sit at the top of the generated module,
            // before any const or component declaration.
            IndexPageImport(newString, webPageCodeModel);

            // Each chart component is imported only when its value is set. For example, if only
            // FChartValue is non-blank, the output gets just the FChart import line and SChart and
            // TChart are never referenced.
            if (webChartModel != null)
            {
                if (!string.IsNullOrWhiteSpace(webChartModel.FChartValue))
                {
                    newString.AppendLine("import FChart from './components/FChart';");
                }
                if (!string.IsNullOrWhiteSpace(webChartModel.SChartValue))
                {
                    newString.AppendLine("import SChart from './components/SChart';");
                }
                if (!string.IsNullOrWhiteSpace(webChartModel.TChartValue))
                {
                    newString.AppendLine("import TChart from './components/TChart';");
                }
            }

            // The Typography Text component is destructured only when a summary title is
            // configured, so it exists only when a summary is present.
            if (!string.IsNullOrWhiteSpace(layoutModel.SummaryTitle))
            {
                newString.AppendLine("");
                newString.AppendLine("const { Text } = Typography;");
            }

            #region 成功失败的 handleAdd和handleUpdate写法

            // InterfaceType 0 turns on the module-level delete and add/update handlers. Together
            // with the check below, it also turns on the drag state and the editor Modal. With any
            // other value the page is emitted without these handlers.
            if (webPageCodeModel.InterfaceType == 0)
            {
                // This is the relate-table test: dtGridViewExRelate is non-null with at least one
                // row, and RelateClassName is non-blank. The same test is repeated below for
                // handleAddUpdate, subColumns and the Drawer's sub description. Both branches here
                // emit the same delete handler and differ only by a blank line after the call.
                if (webPageCodeModel.dtGridViewExRelate != null && webPageCodeModel.dtGridViewExRelate.Rows.Count > 0 && !string.IsNullOrWhiteSpace(webPageCodeModel.RelateClassName))
                {
                    // The handler parameter and the called function are both derived from the
                    // lowercased InterfaceClassName. For example, "Role" yields roleid and a call
                    // to delrole(roleid), so a function with that exact name must exist in the
                    // generated module.
                    newString.AppendLine("const handelDelete = async (" + webPageCodeModel.InterfaceClassName.ToLower() + "id: number) => {");
                    // The hide closure is called both after the awaited call and in the catch
                    // block, so the loading message is dismissed whether the request returns or
                    // throws.
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "const hide = message.loading('正在删除...');");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "try {");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "const result = await del" + webPageCodeModel.InterfaceClassName.ToLower() + "(" + webPageCodeModel.InterfaceClassName.ToLower() + "id);");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "hide();");
                    // Any Result_Code other than 100 is treated as failure: the code is shown in
                    // the error text and false is returned to the caller.
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "if (result.Result_Code !== 100) {");
                    newString.AppendLine(CommonHelper.GetTabChar(3) + "message.error(`${result.Result_Code}:删除失败`);");
                    newString.AppendLine(CommonHelper.GetTabChar(3) + "return false;");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "}");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "message.success('删除成功！');");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "return true;");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "} catch (error) {");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "hide();");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "message.error('删除失败');");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "return false;");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "}");
                    newString.AppendLine("};");
                }
                else
                {
                    newString.AppendLine("const handelDelete = async (" + webPageCodeModel.InterfaceClassName.ToLower() + "id: number) => {");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "const hide = message.loading('正在删除...');");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "try {");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "const result = await del" + webPageCodeModel.InterfaceClassName.ToLower() + "(" + webPageCodeModel.InterfaceClassName.ToLower() + "id);");
                    newString.AppendLine("");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "hide();");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "if (result.Result_Code !== 100) {");
                    newString.AppendLine(CommonHelper.GetTabChar(3) + "message.error(`${result.Result_Code}:删除失败`);");
                    newString.AppendLine(CommonHelper.GetTabChar(3) + "return false;");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "}");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "message.success('删除成功！');");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "return true;");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "} catch (error) {");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "hide();");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "message.error('删除失败');");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "return false;");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "}");
                    newString.AppendLine("};");
                }

                newString.AppendLine("");

                if (webPageCodeModel.dtGridViewExRelate != null && webPageCodeModel.dtGridViewExRelate.Rows.Count > 0 && !string.IsNullOrWhiteSpace(webPageCodeModel.RelateClassName))
                {
                    // With a related table, the submitted fields are typed as the intersection of
                    // the main model, the related class's model name and any. This lets one form
                    // object carry both tables' fields.
                    newString.AppendLine("const handleAddUpdate = async (fields: " + CommonHelper.GetClassModelName(webPageCodeModel.InterfaceClassName) + " & " + CommonHelper.GetULClassName(webPageCodeModel.RelateClassName) + "Model & any) => {");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "const hide = message.loading('正在提交...');");
                    newString.AppendLine("");
                    // The main record is saved first. Its response must carry the host key,
                    // because the second request below reads it from result.Result_Data.
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "const result = await update" + webPageCodeModel.InterfaceClassName.ToLower() + "(fields);");
                    newString.AppendLine("");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "if (result.Result_Code !== 100) {");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "message.error(result.Result_Desc || `${result.Result_Code}:提交失败`);");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "return false;");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "}");
                    newString.AppendLine("");
                    // The related record is saved with every form field plus RelateField set from
                    // the main save's HostField. For example, with RelateField X and HostField Y,
                    // the emitted call passes { ...fields, X: result.Result_Data.Y }. This is why
                    // the two saves must run in this order.
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "const subResult = await update" + webPageCodeModel.RelateClassName.ToLower() + "({ ...fields, " + webPageCodeModel.relateInterfaceModel.RelateField + ": result.Result_Data." + webPageCodeModel.relateInterfaceModel.HostField + " })");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "hide();");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "if (subResult.Result_Code !== 100) {");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "message.error(subResult.Result_Desc || `${subResult.Result_Code}:提交失败`);");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "return false;");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "}");
                    newString.AppendLine("");
                    // The success text depends on whether the submitted fields already carried the
                    // host key: present means an update, absent means a new record.
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "message.success(fields." + webPageCodeModel.relateInterfaceModel.HostField + " ? '更新成功！' : '新建成功！');");
                    // Result_Data is returned when it is truthy, otherwise true. Either way the
                    // caller's success check sees a truthy value after both saves succeed.
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "return result.Result_Data ? result.Result_Data : true;");
                    newString.AppendLine("};");
                }
                else
                {
                    // Without a related table, there is a single save through the update function
                    // named from the lowercased InterfaceClassName, for example updaterole for
                    // "Role".
                    newString.AppendLine("const handleAddUpdate = async (fields: " + CommonHelper.GetClassModelName(webPageCodeModel.InterfaceClassName) + ") => {");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "const hide = message.loading('正在提交...');");
                    newString.AppendLine("");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "const result = await update" + webPageCodeModel.InterfaceClassName.ToLower() + "(fields);");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "hide();");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "if (result.Result_Code !== 100) {");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "message.error(result.Result_Desc || `${result.Result_Code}:提交失败`);");
                    newString.AppendLine(CommonHelper.GetTabChar(2) + "return false;");
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "}");
                    // Update versus create is decided from a key built as InterfaceClassName plus
                    // "_ID". For example, "Role" produces fields.Role_ID.
                    newString.AppendLine(CommonHelper.GetTabChar(1) + "message.success(fields." + webPageCodeModel.InterfaceClassName + "_ID ? '更新成功！' : '新建成功！');");

                    // When attachments are shown, Result_Data is returned as is, without the
                    // fallback to true. The upload step after saving can then read the saved
                    // record's key from success.
                    if (!string.IsNullOrWhiteSpace(webPageCodeModel.attachmentLayoutModel?.ShowAttachmentValue))
                    {
                        newString.AppendLine(CommonHelper.GetTabChar(1) + "return result.Result_Data;");
                    }
                    else
                    {
                        newString.AppendLine(CommonHelper.GetTabChar(1) + "return result.Result_Data ? result.Result_Data : true;");
                    }

                    newString.AppendLine("};");
                }

                newString.AppendLine("");
            }

            #endregion 成功失败的 handleAdd和handleUpdate写法

            #region 添加上传附件的方法

            // Attachment_Type "1" emits the upload-check function when upload, search or show is
            // enabled. Type "2" emits the upload function only when uploading is enabled. Any
            // other type emits nothing here.
            if (webPageCodeModel.attachmentLayoutModel != null)
            {
                if (webPageCodeModel.attachmentLayoutModel.Attachment_Type == "1")
                {
                    if (webPageCodeModel.attachmentLayoutModel.UploadAttachment || webPageCodeModel.attachmentLayoutModel.SearchAttachment || !string.IsNullOrWhiteSpace(webPageCodeModel.attachmentLayoutModel.ShowAttachmentValue))
                    {
                        SetUploadCheckFunc(newString);
                    }
                }
                if (webPageCodeModel.attachmentLayoutModel.Attachment_Type == "2")
                {
                    if (webPageCodeModel.attachmentLayoutModel.UploadAttachment)
                    {
                        BuildUploadFunc(newString, webPageCodeModel.attachmentLayoutModel);
                    }
                }
            }

            #endregion 添加上传附件的方法

            newString.AppendLine("");
            // The component name is InterfaceModelName with every "Model" substring removed, plus
            // "Table". For example, RoleModel becomes RoleTable. The export at the end uses the
            // same expression, so the two names always match.
            newString.AppendLine("const " + webPageCodeModel.InterfaceModelName.Replace("Model", "") + "Table: React.FC<{ currentUser: CurrentUser | undefined }> = (props) => {");
            // currentUser is read from the props that the connect wrapper at the end maps from the
            // user state.
            newString.AppendLine(CommonHelper.GetTabChar(1) + "const { currentUser } = props");
            newString.AppendLine(CommonHelper.GetTabChar(1) + "const actionRef = useRef<ActionType>();");
            newString.AppendLine(CommonHelper.GetTabChar(1) + "const formRef = useRef<FormInstance>();");
            // currentRow is shared by the Drawer, the Modal title, the ProForm initial values and
            // onFinish. Clearing it to undefined switches those parts back to "new record"
            // behaviour.
            newString.AppendLine(CommonHelper.GetTabChar(1) + "const [currentRow, setCurrentRow] = useState<" + webPageCodeModel.InterfaceModelName + ">();");

            // fields is declared only when a related class and a toolbar button name are both set.
            // The Modal itself requires the button name, and its relate branches require
            // RelateClassName, so fields is declared wherever they use it.
            if (!string.IsNullOrWhiteSpace(webPageCodeModel.RelateClassName) && !string.IsNullOrWhiteSpace(webPageCodeModel.tableLayoutModel.BtnNameToolBar))
            {
                newString.AppendLine(CommonHelper.GetTabChar(1) + "const [fields, setFields] = useState<" + webPageCodeModel.InterfaceModelName + " & " + CommonHelper.GetClassModelName(webPageCodeModel.RelateClassName) + ">(); // 当前组件显示的主表和子表数据");
            }

            newString.AppendLine(CommonHelper.GetTabChar(1) + "const [showDetail, setShowDetail] = useState<boolean>();");
            newString.AppendLine(CommonHelper.GetTabChar(1) + "const [modalVisible, handleModalVisible] = useState<boolean>();");
            // confirmLoading is set true by the Modal's onOk and set false in onFinish after
            // handleAddUpdate returns.
            newString.AppendLine(CommonHelper.GetTabChar(1) + "const [confirmLoading, handleConfirmLoading] = useState<boolean>(false) // 弹出框的内容表单是否在提交");
            newString.AppendLine(CommonHelper.GetTabChar(1) + "const [searchParams, setSearchParams] = useState<any>();");

            // With ListType 2, a tree state is added. Its variable uses the lowercased class name
            // and its setter uses the original casing, for example roleTree and setRoleTree.
            if (webPageCodeModel.ListType == 2)
            {
                newString.AppendLine(CommonHelper.GetTabChar(1) + "const [" + webPageCodeModel.InterfaceClassName.ToLower() + "Tree, set" + webPageCodeModel.InterfaceClassName + "Tree] = useState<any[]>(); // 树结构数据菜单 用于弹出编辑时选择上级角色");
            }

            // Export state is declared only when Excel export is enabled; that option drives
            // generation of the code that fills it.
            if (layoutModel.ShowExportExcel)
            {
                newString.AppendLine(CommonHelper.GetTabChar(1) + "const [reqDetailList, setReqDetailList] = useState<" + webPageCodeModel.InterfaceModelName + "[]>(); // 定义导出excel的数据内容");
            }

            // Print state is declared only when printing is enabled.
            if (layoutModel.ShowPrint)
            {
                newString.AppendLine(CommonHelper.GetTabChar(1) + "const [printOut, setPrintOut] = useState<any>(); // 定义打印的数据内容");
            }

            newString.AppendLine("");

            // The drag state and handler are emitted under the same InterfaceType 0 condition that
            // the Modal needs. This keeps bounds, disabled, draggleRef and onDraggaleStart defined
            // whenever the Draggable wrapper uses them.
            if (webPageCodeModel.InterfaceType == 0)
            {
                newString.AppendLine(CommonHelper.GetTabChar(1) + "// 弹出框拖动效果");
                newString.AppendLine(CommonHelper.GetTabChar(1) + "const [bounds, setBounds] = useState<{ left: number, right: number, top: number, bottom: number }>() // 移动的位置");
                newString.AppendLine(CommonHelper.GetTabChar(1) + "const [disabled, setDraggleDisabled] = useState<boolean>() // 是否拖动");
                newString.AppendLine(CommonHelper.GetTabChar(1) + "const draggleRef = React.createRef<any>()");
                newString.AppendLine("");
                // Drag bounds are computed from the viewport and the modal's rectangle. Example:
                // clientWidth 1200, rect left 300 and right 900, uiData.x 0 gives left -300 and
                // right 1200-(900-0)=300. The modal can then move 300px either way and still stay
                // inside the window.
                newString.AppendLine(CommonHelper.GetTabChar(1) + "const onDraggaleStart = (event, uiData) => {");
                newString.AppendLine(CommonHelper.GetTabChar(2) + "const { clientWidth, clientHeight } = window.document.documentElement;");
                newString.AppendLine(CommonHelper.GetTabChar(2) + "const targetRect = draggleRef.current?.getBoundingClientRect();");
                // The emitted handler returns early when the ref is not yet attached, because
                // there is no rectangle to measure.
                newString.AppendLine(CommonHelper.GetTabChar(2) + "if (!targetRect) {");
                newString.AppendLine(CommonHelper.GetTabChar(3) + "return;");
                newString.AppendLine(CommonHelper.GetTabChar(2) + "}");
                newString.AppendLine(CommonHelper.GetTabChar(2) + "setBounds({");
                newString.AppendLine(CommonHelper.GetTabChar(3) + "left: -targetRect.left + uiData.x,");
                newString.AppendLine(CommonHelper.GetTabChar(3) + "right: clientWidth - (targetRect.right - uiData.x),");
                newString.AppendLine(CommonHelper.GetTabChar(3) + "top: -targetRect.top + uiData.y,");
                newString.AppendLine(CommonHelper.GetTabChar(3) + "bottom: clientHeight - (targetRect.bottom - uiData.y),");
                newString.AppendLine(CommonHelper.GetTabChar(2) + "});");
                newString.AppendLine(CommonHelper.GetTabChar(1) + "};");
                newString.AppendLine(CommonHelper.GetTabChar(1) + "// 拖动结束");

                newString.AppendLine("");
                newString.AppendLine("");
            }

            // A non-blank TreeViewWidth is the switch for tree mode. The same test decides the
            // tree/table layout and the category Modal further down.
            if (!string.IsNullOrWhiteSpace(treeModel.TreeViewWidth))
            {
                BuildTreeLoading(newString, treeModel);
            }

            #region 附件管理的加载事件

            // Unlike the upload functions above, the preview function does not depend on
            // Attachment_Type. It is emitted when any of upload, search or show is enabled, and it
            // receives the model name and the unique-key list.
            if (webPageCodeModel.attachmentLayoutModel != null)
            {
                if (webPageCodeModel.attachmentLayoutModel.UploadAttachment || webPageCodeModel.attachmentLayoutModel.SearchAttachment || !string.IsNullOrWhiteSpace(webPageCodeModel.attachmentLayoutModel.ShowAttachmentValue))
                {
                    SetPreviewFunc(newString, webPageCodeModel.attachmentLayoutModel, webPageCodeModel.InterfaceModelName, webPageCodeModel.interfaceNameSpaceModel.DDLUniqueName);
                }
            }

            #endregion 附件管理的加载事件

            #region 生成所有下拉菜单的加载内容

            if (webPageCodeModel.dtEditor != null && webPageCodeModel.dtEditor.Rows.Count > 0)
            {
                // This filter is set on dtEditor's own DefaultView, so it stays on the caller's
                // table after this method returns. It keeps visible columns (ShowColumn = 1) that
                // name a non-empty FieldExplainField.
                webPageCodeModel.dtEditor.DefaultView.RowFilter = "ShowColumn = 1 and (FieldExplainField is not null and FieldExplainField <> '')";
                //取受影响的物理列数,手工做distinct处理
                DataTable dt = webPageCodeModel.dtEditor.DefaultView.ToTable();
                // CopyToDataTable throws when it receives no rows, so the Length check must come
                // before the merge.
                if (webPageCodeModel.dtRelateEditorTable != null && webPageCodeModel.dtRelateEditorTable.Select("ShowColumn = 1 and (FieldExplainField is not null and FieldExplainField <> '')").Length > 0)
                {
                    dt.Merge(webPageCodeModel.dtRelateEditorTable.Select("ShowColumn = 1 and (FieldExplainField is not null and FieldExplainField <> '')").CopyToDataTable());
                }
                // Taking a distinct view over FieldExplainField alone emits one loader per enum
                // source. If a main column and a related column both use the same explain field,
                // only one loading block is generated.
                foreach (DataRow row in dt.DefaultView.ToTable(true, new string[] { "FieldExplainField" }).Rows)
                {
                    newString.AppendLine("");
                    BuildEnumLoading(newString, row["FieldExplainField"].ToString());
                }
            }
            #endregion

            #region 生成Columns数据列
            // The columns array is typed with the main model and reused later by the Drawer's
            // ProDescriptions.
            newString.AppendLine(CommonHelper.GetTabChar(1) + "// 定义列表字段内容");
            newString.AppendLine(CommonHelper.GetTabChar(1) + "const columns: ProColumns<" + webPageCodeModel.InterfaceModelName + ">[] = [");

            // BuildListModel writes the column entries between the opening bracket above and the
            // closing bracket below.
            BuildListModel(newString, webPageCodeModel);

            newString.AppendLine(CommonHelper.GetTabChar(1) + "];");

            // subColumns is emitted under the same relate-table test that the Drawer uses, so it
            // exists whenever the Drawer references it.
            if (webPageCodeModel.dtGridViewExRelate != null && webPageCodeModel.dtGridViewExRelate.Rows.Count > 0 && !string.IsNullOrWhiteSpace(webPageCodeModel.RelateClassName))
            {
                newString.AppendLine(CommonHelper.GetTabChar(1) + "// 定义附表字段内容");
                newString.AppendLine(CommonHelper.GetTabChar(1) + "const subColumns: ProColumns<" + CommonHelper.GetULClassName(webPageCodeModel.RelateClassName) + "Model>[] = [");

                BuildDrawerSubModel(newString, webPageCodeModel.dtGridViewExRelate);

                newString.AppendLine(CommonHelper.GetTabChar(1) + "];");
            }

            #endregion

            #region 生成TableList列表和编辑框

            newString.AppendLine("");
            newString.AppendLine(CommonHelper.GetTabChar(1) + "return (");
            newString.AppendLine(CommonHelper.GetTabChar(2) + "<PageContainer header={{");
            newString.AppendLine(CommonHelper.GetTabChar(3) + "title: '',");
            newString.AppendLine(CommonHelper.GetTabChar(3) + "breadcrumb: { }");
            newString.AppendLine(CommonHelper.GetTabChar(2) + "}}>");

            // In tree mode, the ProTable is first rendered into a separate builder, with 2 instead
            // of 0 as the final argument. Its text is then passed to BuildTreeAndProTable, which
            // writes it into the main builder.
            if (!string.IsNullOrWhiteSpace(treeModel.TreeViewWidth))
            {
                StringBuilder proTableString = new StringBuilder();//建立新字符串对象

                BuildProTable(proTableString, webPageCodeModel, dtWholeResponseModel, 2);

                BuildTreeAndProTable(newString, webPageCodeModel, proTableString.ToString(), 0);
            }
            else
            {
                // Without a tree, the ProTable is appended directly to the main builder.
                BuildProTable(newString, webPageCodeModel, dtWholeResponseModel, 0);
            }

            // The Drawer is emitted only when DrawerWidth is non-blank. The value is placed inside
            // braces as a JavaScript expression, so it must be something like a number.
            if (!string.IsNullOrWhiteSpace(layoutModel.DrawerWidth))
            {
                newString.AppendLine(CommonHelper.GetTabChar(3) + "<Drawer");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "width={" + layoutModel.DrawerWidth + "}");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "visible={showDetail}");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "onClose={() => {");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "setCurrentRow(undefined);");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "setShowDetail(false);");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "}}");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "closable={false}");
                newString.AppendLine(CommonHelper.GetTabChar(3) + ">");
                // DDLUniqueName may list several key fields separated by commas. For "A,B" this
                // produces currentRow?.A && currentRow?.B, so the details render only when every
                // key part is truthy.
                newString.AppendLine(CommonHelper.GetTabChar(4) + "{currentRow?." + webPageCodeModel.interfaceNameSpaceModel.DDLUniqueName.Replace(",", " && currentRow?.") + " && (");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "<ProDescriptions<" + webPageCodeModel.InterfaceModelName + ">");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "column={" + layoutModel.EveryLineCount + "}");
                // DrawerTitle names a field of the current row whose value becomes the Drawer
                // heading.
                if (!string.IsNullOrWhiteSpace(layoutModel.DrawerTitle))
                {
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "title={currentRow?." + layoutModel.DrawerTitle + "}");
                }
                newString.AppendLine(CommonHelper.GetTabChar(6) + "request={async () => ({");
                newString.AppendLine(CommonHelper.GetTabChar(7) + "data: currentRow || {},");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "})}");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "params={{");
                // The same key list is joined with + into the id param. For "A,B" this is
                // currentRow?.A + currentRow?.B, so choosing a different row changes the params.
                newString.AppendLine(CommonHelper.GetTabChar(7) + "id: currentRow?." + webPageCodeModel.interfaceNameSpaceModel.DDLUniqueName.Replace(",", " + currentRow?.") + ",");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "}}");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "columns={columns as ProDescriptionsItemProps<" + webPageCodeModel.InterfaceModelName + ">[]}");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "/>");
                newString.AppendLine(CommonHelper.GetTabChar(4) + ")}");

                if (webPageCodeModel.dtGridViewExRelate != null && webPageCodeModel.dtGridViewExRelate.Rows.Count > 0 && !string.IsNullOrWhiteSpace(webPageCodeModel.RelateClassName))
                {
                    newString.AppendLine(CommonHelper.GetTabChar(4) + "{<ProDescriptions");
                    newString.AppendLine(CommonHelper.GetTabChar(5) + "column={" + layoutModel.EveryLineCount + "}");
                    newString.AppendLine(CommonHelper.GetTabChar(5) + "request={async () => ({");
                    // The related-table details are fetched by passing the row's host key to
                    // getSubDetail when the description requests its data.
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "data: await getSubDetail(currentRow?." + webPageCodeModel.relateInterfaceModel.HostField + "),");
                    newString.AppendLine(CommonHelper.GetTabChar(5) + "})}");
                    newString.AppendLine(CommonHelper.GetTabChar(5) + "columns={subColumns as ProDescriptionsItemProps<" + CommonHelper.GetULClassName(webPageCodeModel.RelateClassName) + "Model>[]}");
                    newString.AppendLine(CommonHelper.GetTabChar(4) + "/>}");
                }

                #region 绑定附件信息

                // Attachments are shown in the Drawer only when ShowAttachmentValue is set. Type
                // "1" renders an image from Attachment_Field of the current row. Any other type
                // renders a read-only Upload list from fileList, or "-" when that list is empty or
                // missing.
                if (webPageCodeModel.attachmentLayoutModel != null && !string.IsNullOrWhiteSpace(webPageCodeModel.attachmentLayoutModel.ShowAttachmentValue))
                {
                    if (webPageCodeModel.attachmentLayoutModel.Attachment_Type == "1")
                    {
                        newString.AppendLine(CommonHelper.GetTabChar(4) + "{/* 标题名称可以按需修改 */}");
                        newString.AppendLine(CommonHelper.GetTabChar(4) + "{currentRow?." + webPageCodeModel.attachmentLayoutModel.Attachment_Field + " && <ProDescriptions.Item label=\"图片信息\" span={2}>");
                        newString.AppendLine(CommonHelper.GetTabChar(5) + "<Image width={100} height={100} src={currentRow?." + webPageCodeModel.attachmentLayoutModel.Attachment_Field + "} style={{ objectFit: \"contain\", border: '1px solid #eee' }} />");
                        newString.AppendLine(CommonHelper.GetTabChar(4) + "</ProDescriptions.Item>}");
                    }
                    else
                    {
                        newString.AppendLine(CommonHelper.GetTabChar(4) + "{/* 标题名称可以按需修改 */}");
                        newString.AppendLine(CommonHelper.GetTabChar(4) + "<div>附件信息</div>");

                        newString.AppendLine(CommonHelper.GetTabChar(4) + "{");
                        newString.AppendLine(CommonHelper.GetTabChar(5) + "fileList ?");
                        newString.AppendLine(CommonHelper.GetTabChar(6) + "<Upload");
                        newString.AppendLine(CommonHelper.GetTabChar(7) + "defaultFileList={fileList || []}");
                        newString.AppendLine(CommonHelper.GetTabChar(7) + "showUploadList={{");
                        newString.AppendLine(CommonHelper.GetTabChar(8) + "showDownloadIcon: false,");
                        newString.AppendLine(CommonHelper.GetTabChar(8) + "showRemoveIcon: false,");
                        newString.AppendLine(CommonHelper.GetTabChar(7) + "}}");
                        newString.AppendLine(CommonHelper.GetTabChar(6) + "/> : '-'");
                        newString.AppendLine(CommonHelper.GetTabChar(4) + "}");
                    }
                }

                #endregion 绑定附件信息

                // The Drawer is closed inside the same DrawerWidth check that opened it, so the
                // tags always pair.
                newString.AppendLine(CommonHelper.GetTabChar(3) + "</Drawer>");
            }

            // The editor Modal needs InterfaceType 0, a non-null layout and a non-blank toolbar
            // button name. The handlers and drag state it references were emitted under
            // InterfaceType 0 above.
            if (webPageCodeModel.InterfaceType == 0 && webPageCodeModel.tableLayoutModel != null & !string.IsNullOrWhiteSpace(webPageCodeModel.tableLayoutModel.BtnNameToolBar))
            {
                newString.AppendLine(CommonHelper.GetTabChar(3) + "<Modal");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "title={");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "<div");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "style={{");
                newString.AppendLine(CommonHelper.GetTabChar(7) + "width: '100%',");
                newString.AppendLine(CommonHelper.GetTabChar(7) + "cursor: 'move',");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "}}");
                // Hovering the title enables dragging and leaving it disables dragging, so the
                // modal can be moved only by its header.
                newString.AppendLine(CommonHelper.GetTabChar(6) + "onMouseOver={() => {");
                newString.AppendLine(CommonHelper.GetTabChar(7) + "if (disabled) {");
                newString.AppendLine(CommonHelper.GetTabChar(8) + "setDraggleDisabled(false)");
                newString.AppendLine(CommonHelper.GetTabChar(7) + "}");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "}}");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "onMouseOut={() => {");
                newString.AppendLine(CommonHelper.GetTabChar(7) + "setDraggleDisabled(true)");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "}}");
                newString.AppendLine("");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "onFocus={() => { }}");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "onBlur={() => { }}");
                newString.AppendLine(CommonHelper.GetTabChar(5) + ">");
                // The title switches between the update and new captions depending on whether
                // currentRow is set.
                newString.AppendLine(CommonHelper.GetTabChar(6) + "{currentRow ? '更新" + webPageCodeModel.tableLayoutModel.EditorTitle + "' : '新建" + webPageCodeModel.tableLayoutModel.EditorTitle + "'}");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "</div>");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "}");
                // destroyOnClose together with afterClose (resetting the form and clearing
                // currentRow) makes the next opening start from empty or fresh values.
                newString.AppendLine(CommonHelper.GetTabChar(4) + "destroyOnClose={true}");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "width={" + webPageCodeModel.tableLayoutModel.EditorWidth + "}");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "visible={modalVisible}");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "confirmLoading={confirmLoading}");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "afterClose={() => {");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "formRef.current?.resetFields();");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "setCurrentRow(undefined);");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "}}");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "onCancel={() => {");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "handleModalVisible(false)");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "}}");
                newString.AppendLine("");
                // OK does not save directly. It turns on the loading flag and submits the form,
                // which runs onFinish; onFinish clears the flag after the save.
                newString.AppendLine(CommonHelper.GetTabChar(4) + "onOk={async () => { // 提交框内的数据");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "handleConfirmLoading(true)");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "formRef?.current?.submit();");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "}}");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "modalRender={(modal) => {");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "return <Draggable");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "disabled={disabled}");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "bounds={bounds}");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "onStart={(event, uiData) => onDraggaleStart(event, uiData)}");
                newString.AppendLine(CommonHelper.GetTabChar(5) + ">");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "<div ref={draggleRef}>{modal}</div>");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "</Draggable>");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "}}");
                newString.AppendLine(CommonHelper.GetTabChar(3) + ">");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "<ProForm<" + webPageCodeModel.InterfaceModelName + ">");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "layout={'horizontal'}");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "wrapperCol={{ span: 16 }} // 表单项 填写部分所占的栅格数");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "labelCol={{ span: 6 }} // 表单项 标题所占的栅格数");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "formRef={formRef}");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "autoFocusFirstInput");
                // Because the form's own buttons are turned off, the Modal's OK button is the only
                // way to submit.
                newString.AppendLine(CommonHelper.GetTabChar(5) + "submitter={false}");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "preserve={false}");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "initialValues={currentRow}");

                // With related editor columns, request supplies the initial data. A new record
                // starts with the operator name, user id and the current time. An edit with a host
                // key merges currentRow with the fetched sub detail (sub values win) and stores
                // the result in fields for onFinish.
                if (webPageCodeModel.dtRelateEditorTable != null && webPageCodeModel.dtRelateEditorTable.Rows.Count > 0 && !string.IsNullOrWhiteSpace(webPageCodeModel.RelateClassName))
                {
                    newString.AppendLine(CommonHelper.GetTabChar(5) + "request={async () => {");
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "// 初始化数据 ");
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "const data: any = {");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "STAFF_NAME: currentUser ? currentUser.Name : '',");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "USER_ID: currentUser ? currentUser.ID : '',");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "OPERATE_DATE: moment().format('YYYY-MM-DD HH:mm:ss'),");
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "};");

                    newString.AppendLine(CommonHelper.GetTabChar(6) + "// 如果是编辑数据 则需要请求原数据");
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "if (currentRow?." + webPageCodeModel.relateInterfaceModel.HostField + ") {");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "const subData: any = await getSubDetail(currentRow?." + webPageCodeModel.relateInterfaceModel.HostField + "); // 附表详情");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "const newData = {");
                    newString.AppendLine(CommonHelper.GetTabChar(8) + "...currentRow,");
                    newString.AppendLine(CommonHelper.GetTabChar(8) + "...subData,");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "}");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "setFields(newData);");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "return newData;");
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "}");
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "return { ...data };");
                    newString.AppendLine(CommonHelper.GetTabChar(5) + "}}");
                }

                newString.AppendLine(CommonHelper.GetTabChar(5) + "onFinish={async (values) => {");
                if (webPageCodeModel.dtRelateEditorTable != null && webPageCodeModel.dtRelateEditorTable.Rows.Count > 0 && !string.IsNullOrWhiteSpace(webPageCodeModel.RelateClassName))
                {
                    // When editing a related record, the stored fields are spread first and the
                    // form values second, so edited values override the loaded ones while
                    // untouched sub fields are still sent.
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "let newValue: any = { ...values };");
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "if (fields && fields." + webPageCodeModel.relateInterfaceModel.HostField + ") {");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "// 编辑数据");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "newValue = { ...fields, ...values };");
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "}");
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "// 如果有开关，要把开关的代码写进去");
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "const success = await handleAddUpdate({ ...newValue });");
                }
                else
                {
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "let newValue: " + webPageCodeModel.InterfaceModelName + " = { ...values };");
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "if (currentRow) {");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "// 编辑数据");
                    // In the single-table case, the key named by DDLUniqueName is copied from
                    // currentRow into the submitted values, so the save targets the existing
                    // record.
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "newValue = { ...values, " + webPageCodeModel.interfaceNameSpaceModel.DDLUniqueName + ": currentRow." + webPageCodeModel.interfaceNameSpaceModel.DDLUniqueName + " };");
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "}");
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "// 如果有开关，要把开关的代码写进去");
                    newString.AppendLine(CommonHelper.GetTabChar(6) + "const success = await handleAddUpdate(newValue as " + webPageCodeModel.InterfaceModelName + ");");
                }

                newString.AppendLine("");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "handleConfirmLoading(false)");
                newString.AppendLine(CommonHelper.GetTabChar(6) + "if (success) {");
                // Only Attachment_Type "2" with uploading enabled defers file upload until after
                // the save. Files whose status is not 'done' are then uploaded against the saved
                // record's key.
                if (webPageCodeModel.attachmentLayoutModel != null && webPageCodeModel.attachmentLayoutModel.UploadAttachment && webPageCodeModel.attachmentLayoutModel.Attachment_Type == "2")
                {
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "const waitUpload = fileList.filter(n => n.status !== 'done')");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "if (waitUpload.length > 0) {");
                    // currentRow is set to the returned record before uploading, so if the modal
                    // stays open the saved record is treated as current.
                    newString.AppendLine(CommonHelper.GetTabChar(8) + "setCurrentRow(success)");
                    newString.AppendLine(CommonHelper.GetTabChar(8) + "const uploadSuccess = await customUploadRequest(waitUpload, success?." + webPageCodeModel.interfaceNameSpaceModel.DDLUniqueName + ")");
                    // The list reloads and the modal closes only when the upload reports success.
                    // If no files are pending, the else branch reloads and closes at once.
                    newString.AppendLine(CommonHelper.GetTabChar(8) + "if (uploadSuccess) {");
                    newString.AppendLine(CommonHelper.GetTabChar(9) + "if (actionRef.current) {");
                    newString.AppendLine(CommonHelper.GetTabChar(10) + "actionRef.current.reload();");
                    newString.AppendLine(CommonHelper.GetTabChar(9) + "}");
                    newString.AppendLine(CommonHelper.GetTabChar(9) + "handleModalVisible(false);");
                    newString.AppendLine(CommonHelper.GetTabChar(8) + "}");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "}");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "else {");
                    newString.AppendLine(CommonHelper.GetTabChar(8) + "if (actionRef.current) {");
                    newString.AppendLine(CommonHelper.GetTabChar(9) + "actionRef.current.reload();");
                    newString.AppendLine(CommonHelper.GetTabChar(8) + "}");
                    newString.AppendLine(CommonHelper.GetTabChar(8) + "handleModalVisible(false);");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "}");
                }
                else
                {
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "if (actionRef.current) {");
                    newString.AppendLine(CommonHelper.GetTabChar(8) + "actionRef.current.reload();");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "}");
                    newString.AppendLine(CommonHelper.GetTabChar(7) + "handleModalVisible(false);");
                }
                newString.AppendLine(CommonHelper.GetTabChar(6) + "}");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "}}");
                newString.AppendLine(CommonHelper.GetTabChar(4) + ">");

                // Every form field emitted below, main, related, the extra CombineHideColumns set
                // and the file upload field, is placed inside this one Row.
                newString.AppendLine(CommonHelper.GetTabChar(5) + "<Row>");

                #region 绘制表单模型

                // The main editor columns come first. ListType is converted with TryParseToInt
                // (default 0), and InterfaceClassName and true are passed, unlike the extra-column
                // call further down.
                BuildEditModel(newString, webPageCodeModel.dtEditor, webPageCodeModel.tableLayoutModel.EveryLineCount, webPageCodeModel.InterfaceClassName, true, TypeParseExtenions.TryParseToInt(webPageCodeModel.ListType, 0), 0);

                if (webPageCodeModel.dtRelateEditorTable != null && webPageCodeModel.dtRelateEditorTable.Rows.Count > 0 && !string.IsNullOrWhiteSpace(webPageCodeModel.RelateClassName))
                {
                    // Related editor columns are appended after the main ones, with 0 instead of
                    // ListType.
                    BuildEditModel(newString, webPageCodeModel.dtRelateEditorTable, webPageCodeModel.tableLayoutModel.EveryLineCount, webPageCodeModel.InterfaceClassName, true, 0, 0);

                    // CombineHideColumns receives both editor tables, or null in place of the
                    // related one. The table it returns is rendered only when non-empty, with an
                    // empty class name and false.
                    var newColumns = CombineHideColumns(webPageCodeModel.dtEditor, webPageCodeModel.dtRelateEditorTable);
                    if (newColumns.Rows.Count > 0)
                    {
                        BuildEditModel(newString, newColumns, webPageCodeModel.tableLayoutModel.EveryLineCount, "", false, 0, 0);
                    }
                }
                else
                {
                    var newColumns = CombineHideColumns(webPageCodeModel.dtEditor, null);
                    if (newColumns.Rows.Count > 0)
                    {
                        BuildEditModel(newString, newColumns, webPageCodeModel.tableLayoutModel.EveryLineCount, "", false, 0, 0);
                    }
                }

                // The file field is added to the form when either upload or search is enabled,
                // whatever the attachment type.
                if (webPageCodeModel.attachmentLayoutModel != null && (webPageCodeModel.attachmentLayoutModel.UploadAttachment || webPageCodeModel.attachmentLayoutModel.SearchAttachment))
                {
                    BuildEditFileUpload(newString, webPageCodeModel.attachmentLayoutModel, 0);
                }

                #endregion 绘制表单模型

                newString.AppendLine(CommonHelper.GetTabChar(5) + "</Row>");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "</ProForm>");
                newString.AppendLine(CommonHelper.GetTabChar(3) + "</Modal>");
            }

            #region 如果是带树结构的，要增加一个用户分类设置对话框

            // The category settings Modal is emitted only in tree mode and only when
            // UsedDefinedModeValue is set. Its OK button hides it and calls loadType so the tree
            // picks up any changes.
            if (!string.IsNullOrWhiteSpace(treeModel.TreeViewWidth) && !string.IsNullOrWhiteSpace(treeModel.UsedDefinedModeValue))
            {
                newString.AppendLine(CommonHelper.GetTabChar(3) + "{/* " + treeModel.UsedDefinedModeText + " */}");
                newString.AppendLine(CommonHelper.GetTabChar(3) + "<Modal");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "title=\"" + treeModel.UsedDefinedModeText + "设置\"");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "bodyStyle={{ padding: 0, minHeight: 600 }}");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "visible={categoryVisible}");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "width={1024}");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "destroyOnClose={true}");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "onOk={()=>{");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "handleCategoryVisible(false)");
                newString.AppendLine(CommonHelper.GetTabChar(5) + "loadType()");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "}}");
                newString.AppendLine(CommonHelper.GetTabChar(4) + "onCancel={() => handleCategoryVisible(false)}");
                newString.AppendLine(CommonHelper.GetTabChar(3) + ">");
                // The mode text is quoted as the typeName string, while the mode value is placed
                // in braces, so it must be a valid JavaScript expression.
                newString.AppendLine(CommonHelper.GetTabChar(4) + "<CategoryTable typeName='" + treeModel.UsedDefinedModeText + "' categoryType={" + treeModel.UsedDefinedModeValue + "} />");
                newString.AppendLine(CommonHelper.GetTabChar(3) + "</Modal>");
            }

            #endregion 如果是带树结构的，要增加一个用户分类设置对话框

            // The closing tags and the component end mirror the return and PageContainer opened
            // before the table was built.
            newString.AppendLine(CommonHelper.GetTabChar(2) + "</PageContainer>");
            newString.AppendLine(CommonHelper.GetTabChar(1) + ");");
            newString.AppendLine("};");
            // connect maps user.currentUser from the store into the currentUser prop that the
            // component destructures at its start.
            newString.AppendLine("export default connect(({ user }: ConnectState) => ({");
            newString.AppendLine(CommonHelper.GetTabChar(1) + "currentUser: user.currentUser");
            newString.AppendLine("}))(" + webPageCodeModel.InterfaceModelName.Replace("Model", "") + "Table);");

            #endregion 生成TableList列表和编辑框

            // The builder itself is returned rather than a string, so the caller can append more
            // text before converting it.
            return newString;
        }
    }
}
