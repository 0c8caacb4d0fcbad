/*
 * Builds JavaScript/JSX text for an array of table-column configuration objects (dataIndex, title,
 * valueType, hideInSearch and similar keys) from interface metadata held in DataTables.
 * BuildListModel writes, in order: one search-only column per interface parameter (or a single
 * free-text searchKey column), one column per model field, an optional date control, and an
 * optional operations column with view, edit and delete links. BuildDrawerSubModel writes the
 * columns for fields flagged for the detail drawer. Both only append object literals, each ending
 * in "},", to the caller's StringBuilder, so the caller supplies the enclosing brackets and
 * decides the output order. Indentation comes from CommonHelper.GetTabChar levels 2 to 9.
 */
using Newtonsoft.Json;
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using System;
using System.Data;
using System.Linq;
using System.Text;
using HZQR.Common;
using System.Runtime.CompilerServices;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    public partial class WebPageCodeHelper
    {
        /// <summary>
        /// searchControlModel is dereferenced unconditionally, so it must be non-null.
        /// interfaceNameSpaceModel is needed whenever an "index" column is listed or edit/delete
        /// links are emitted.
        /// </summary>
        public static void BuildListModel(StringBuilder stringBuilder, WebPageCodeModel webPageCodeModel)
        {
            // Alias used only inside the operations-column block, which runs only after
            // tableLayoutModel has been checked for null.
            TableLayoutModel tableConfigModel = webPageCodeModel.tableLayoutModel;
            // May be null; the edit-link code checks it before reading any attachment setting.
            AttachmentLayoutModel attachmentInfo = webPageCodeModel.attachmentLayoutModel;

            // A non-null parameter table turns each parameter into a search-only column. Only
            // without one does the single free-text searchKey field below get a chance.
            if (webPageCodeModel.dtInterfaceParams != null)
            {
                foreach (DataRow item in webPageCodeModel.dtInterfaceParams.Rows)
                {
                    // Keeps the text before the first ASCII or full-width parenthesis, so "名称(必填)"
                    // and "名称（必填）" both give "名称". Text with no parenthesis is kept whole.
                    string comment = item["INTERFACEPARAMS_COMMENT"].ToString().Split('(')[0].Split('（')[0];
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "{");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "dataIndex: '" + item["INTERFACEPARAMS_NAME"] + "', ");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "title: '" + comment + "',");
                    // A parameter named as the start date gets a single date picker only when no
                    // end date is configured. With an end date it falls through to the format
                    // switch, and the range control is emitted after the model columns instead.
                    if (webPageCodeModel.searchControlModel.DDLStartDate == item["INTERFACEPARAMS_NAME"].ToString()
                        && string.IsNullOrWhiteSpace(webPageCodeModel.searchControlModel.DDLEndDate))
                    {
                        BuildDateSearchControl(stringBuilder, webPageCodeModel.searchControlModel.DateFormat, webPageCodeModel.searchControlModel.DefaultDateValue, 3);
                    }
                    else
                    {
                        // Format "1" gets a select only when it is named in DDLselect. Format "2"
                        // becomes a relative-time or a plain date column. Any other format leaves
                        // valueType unset.
                        switch (item["INTERFACEPARAMS_FORMAT"].ToString())
                        {
                            case "1":
                                // Commas are added around both the list and the name so that only
                                // whole entries match. With DDLselect "AB,C", the name "A" is
                                // searched as ",A," in ",AB,C," and is not found.
                                if (("," + webPageCodeModel.searchControlModel.DDLselect + ",").Contains("," + item["INTERFACEPARAMS_NAME"] + ","))
                                {
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "valueType: 'select',");
                                }
                                break;
                            case "2":
                                if (item["INTERFACEPARAMS_NAME"].ToString().ToUpper() == "OPERATE_DATE")
                                {
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "valueType: 'fromNow',");
                                }
                                else
                                {
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "valueType: 'date',");
                                }
                                break;
                            default:
                                break;
                        }


                        // The parameter stays visible in the search form if it appears in either
                        // DDLsearchKeyValue or DDLselect. hideInSearch is written only when it is
                        // in neither list, and an empty list counts as not containing it.
                        if (string.IsNullOrWhiteSpace(webPageCodeModel.searchControlModel.DDLsearchKeyValue)
                            || !(("," + webPageCodeModel.searchControlModel.DDLsearchKeyValue + ",").Contains("," + item["INTERFACEPARAMS_NAME"] + ",")))
                        {
                            if (string.IsNullOrWhiteSpace(webPageCodeModel.searchControlModel.DDLselect)
                                || !(("," + webPageCodeModel.searchControlModel.DDLselect + ",").Contains("," + item["INTERFACEPARAMS_NAME"] + ",")))
                            {
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "hideInSearch: true,");
                            }
                        }
                    }

                    // Parameter columns are always hidden from the table and the detail
                    // descriptions; they exist only as search inputs.
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "hideInTable: true,");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "hideInDescriptions: true,");
                    // A non-blank ENUM_FIELD adds a request that loads options through
                    // getFieldEnumTree. The same value is used as both FieldExplainField and
                    // sessionName.
                    if (!string.IsNullOrWhiteSpace(item["ENUM_FIELD"].ToString()))
                    {
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "request: async () => {");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "return await getFieldEnumTree({ FieldExplainField: '" + item["ENUM_FIELD"] + "', sessionName: '" + item["ENUM_FIELD"] + "' });");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
                    }

                    stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
                }
            }
            else if (!string.IsNullOrWhiteSpace(webPageCodeModel.searchControlModel.DDLsearchKeyValue))
            {
                // Fallback used when there is no parameter table: one keyword column named
                // searchKey that appears only in the search form.
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "{");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "title: '查询条件',");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "dataIndex: 'searchKey',");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "hideInTable: true,");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "hideInDescriptions: true,");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "fieldProps: {");
                // Commas in DDLsearchKeyText become slashes, so "名称,编码" gives the placeholder
                // "请输入名称/编码". DDLsearchKeyText must be non-null here.
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "placeholder: \"请输入" + webPageCodeModel.searchControlModel.DDLsearchKeyText.Replace(",", "/") + "\"");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "}");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
            }

            if (webPageCodeModel.dtGVEModel != null)
            {
                // An empty filter returns every row, sorted by ColumnIndex and then
                // INTERFACEMODEL_ID. This fixes the order of the generated columns.
                DataRow[] drs = webPageCodeModel.dtGVEModel.Select("", "ColumnIndex,INTERFACEMODEL_ID");
                foreach (DataRow item in drs)
                {
                    // A field shown neither in the list nor in the drawer is kept only when
                    // DDLselect names it, which makes it a search-only select. Otherwise it
                    // produces no output.
                    if (item["ShowList"].ToString() != "1" && item["ShowDrawer"].ToString() != "1")
                    {
                        if (!(("," + webPageCodeModel.searchControlModel.DDLselect + ",").Contains("," + item["INTERFACEMODEL_NAME"] + ",")))
                        {
                            continue;
                        }
                    }

                    // The "index" row never goes through the normal column path below. It yields a
                    // row-number column when ShowList is "1" and nothing otherwise.
                    if (item["INTERFACEMODEL_NAME"].ToString() == "index")
                    {
                        if (item["ShowList"].ToString() == "1")
                        {
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "{");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "title: '" + item["INTERFACEMODEL_COMMENT"] + "',");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "dataIndex: '" + item["INTERFACEMODEL_NAME"] + "',");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "key: '" + item["INTERFACEMODEL_NAME"] + "',");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "valueType: 'index',");
                            if (!string.IsNullOrWhiteSpace(item["ColumnWidth"].ToString()))
                            {
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "width: " + item["ColumnWidth"] + ",");
                            }
                            if (!string.IsNullOrWhiteSpace(item["ContentAlign"].ToString()))
                            {
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "align: '" + item["ContentAlign"] + "',");
                            }
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "render: (_, record) => {");
                            // Commas in DDLUniqueName are replaced so that "ID1,ID2" yields
                            // "(!record?.ID1 + record?.ID2)". When that test is true the cell is
                            // empty; otherwise it shows props.text plus one.
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "return (!record?." + webPageCodeModel.interfaceNameSpaceModel.DDLUniqueName.Replace(",", " + record?.") + ") ? '' : _?.props.text + 1");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
                        }
                        continue;
                    }
                    // Fields start hidden from search whenever the parameter table has rows,
                    // because those parameters already form the search form. Without parameter
                    // rows they start searchable, and the branches below may hide them.
                    bool isHideInSearch = webPageCodeModel.dtInterfaceParams != null && webPageCodeModel.dtInterfaceParams.Rows.Count > 0;
                    string comment = item["INTERFACEMODEL_COMMENT"].ToString().Split('(')[0].Split('（')[0];
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "{");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "dataIndex: '" + item["INTERFACEMODEL_NAME"] + "', ");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "title: '" + comment + "',");

                    #region 时间控件

                    // The branches are tried in order: date format, DDLselect membership, enum
                    // field, then plain format. Only the first two leave isHideInSearch unchanged,
                    // so only date-formatted or DDLselect fields can remain searchable.
                    if (item["DateFormat"].TryParseToInt() > 0)
                    {
                        // The row's own DateFormat is passed with an empty default value, unlike
                        // the configured start-date controls, which pass DefaultDateValue.
                        BuildDateSearchControl(stringBuilder, item["DateFormat"].ToString(), "", 3);
                    }
                    else if (("," + webPageCodeModel.searchControlModel.DDLselect + ",").Contains("," + item["INTERFACEMODEL_NAME"] + ","))
                    {
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "valueType: 'select',");
                    }
                    else if (item["FieldExplainField"].ToString() != "")
                    {
                        // An enum-backed field is shown as a select in the table and drawer but is
                        // always kept out of the search form.
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "valueType: 'select',");
                        isHideInSearch = true;
                    }
                    else
                    {
                        switch (item["INTERFACEMODEL_FORMAT"].ToString())
                        {
                            case "2":
                                if (item["INTERFACEMODEL_NAME"].ToString().ToUpper() == "OPERATE_DATE")
                                {
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "valueType: 'fromNow',");
                                }
                                else
                                {
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "valueType: 'date',");
                                }
                                break;
                            default:
                                break;
                        }
                        // Every field that reaches the plain-format branch is hidden from search,
                        // whatever its format.
                        isHideInSearch = true;
                    }
                    #endregion

                    if (!string.IsNullOrWhiteSpace(item["ColumnWidth"].ToString()))
                    {
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "width: " + item["ColumnWidth"] + ",");
                    }

                    if (!string.IsNullOrWhiteSpace(item["ContentAlign"].ToString()))
                    {
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "align: '" + item["ContentAlign"] + "',");
                    }

                    // The sorter output is left to CommonHelper.SetFieldSort, which receives the
                    // row's OrderByType and indent level 3.
                    CommonHelper.SetFieldSort(stringBuilder, item["OrderByType"].ToString(), 3);

                    // The flags are written after width, align and sorter, so each column object
                    // keeps a stable key order.
                    if (isHideInSearch) stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "hideInSearch: true,");

                    if (item["ShowList"].ToString() != "1")
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "hideInTable: true,");

                    // The drawer-title field is left out of the descriptions even when ShowDrawer
                    // is "1". If tableLayoutModel is null, the null-conditional gives null, no
                    // name matches, and only the ShowDrawer test applies.
                    if (item["ShowDrawer"].ToString() != "1" || item["INTERFACEMODEL_NAME"].ToString() == webPageCodeModel.tableLayoutModel?.DrawerTitle)
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "hideInDescriptions: true,");
                    
                    // The drawer-title field is rendered as a link that stores the record and
                    // opens the detail drawer. Because of the else branch, such a field never gets
                    // an enum request, even when FieldExplainField is set.
                    if (item["INTERFACEMODEL_NAME"].ToString() == webPageCodeModel.tableLayoutModel?.DrawerTitle)
                    {
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "render: (_, record) => {");

                        // The "//" text after the opening brace becomes a JavaScript line comment
                        // inside the generated handler.
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "return <a onClick={() => { // 点击" + comment + "时 打开抽屉 展示详情");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "setCurrentRow(record);");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "setShowDetail(true);");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "}}>{record." + item["INTERFACEMODEL_NAME"] + "}</a> ");

                        stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(item["FieldExplainField"].ToString()))
                        {
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "request: async () => {");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "return await getFieldEnumTree({ FieldExplainField: '" + item["FieldExplainField"] + "', sessionName: '" + item["FieldExplainField"] + "' });");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
                        }
                    }
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
                }
            }

            // Runs whenever DDLStartDate is set. It goes through the overload that takes both
            // start and end names, at indent 0, after all model columns, and does not depend on
            // the single-picker branch above.
            if (!string.IsNullOrWhiteSpace(webPageCodeModel.searchControlModel.DDLStartDate))
            {
                BuildDateSearchControl(stringBuilder, webPageCodeModel.searchControlModel.DateFormat, webPageCodeModel.searchControlModel.DDLStartDate,
                    webPageCodeModel.searchControlModel.DDLEndDate, webPageCodeModel.searchControlModel.DefaultDateValue, 0);
            }

            // The operations column is emitted only when tableLayoutModel exists and ShowOption is
            // true. It is always hidden from search.
            if (webPageCodeModel.tableLayoutModel != null && webPageCodeModel.tableLayoutModel.ShowOption)
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "{");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "dataIndex: 'option', ");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "title: '操作',");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "valueType: 'option',");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "hideInSearch: true,");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "render: (_, record) => {");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "return (");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "<Space>");
                // A "查看" link is added only when no field is the drawer title but a drawer width
                // is configured. The drawer then opens from this link instead of from a title
                // link.
                if (string.IsNullOrWhiteSpace(tableConfigModel.DrawerTitle)&&!string.IsNullOrWhiteSpace(tableConfigModel.DrawerWidth))
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "<a");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "onClick={() => {");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "setCurrentRow(record);");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "setShowDetail(true);");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "}}");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + ">");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "查看");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "</a>");
                }
                // Edit and delete links are both tied to BtnNameToolBar being non-blank. Without
                // it the Space element is left with at most the view link.
                if (!string.IsNullOrWhiteSpace(tableConfigModel.BtnNameToolBar))
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "<a");
                    // Any of the three attachment settings makes the edit handler load attachments
                    // first. Attachment_Type "2" fetches them asynchronously through
                    // getFileDetail.
                    if (attachmentInfo != null && (attachmentInfo.UploadAttachment || attachmentInfo.SearchAttachment || !string.IsNullOrWhiteSpace(attachmentInfo.ShowAttachmentValue)))
                    {
                        if (attachmentInfo.Attachment_Type == "2")
                        {
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "onClick={async () => {");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "// 获取附件字段的值");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "await getFileDetail(record);");
                        }
                        else
                        {
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "onClick={() => {");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "// 获取附件字段的值");
                            // The field holds comma-separated paths: "a.jpg,b.jpg" becomes two
                            // list entries, and an empty value becomes [] so that split is never
                            // called on a missing value.
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "const imagesPath = record." + attachmentInfo.Attachment_Field);
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "const images = transferImg(imagesPath ? imagesPath.split(',') : [])");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "setFileList(images)");
                        }
                    }
                    else
                    {
                        // Each of the three onClick openings leaves the handler body open. The
                        // shared lines that follow add the state updates and close it, so any new
                        // branch must also end with an open body.
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "onClick={() => {");

                    }
                    // The spread hands the edit form a shallow copy of the row instead of the row
                    // object itself.
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "setCurrentRow({ ...record });");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "handleModalVisible(true);");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "}}");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + ">");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "编辑");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "</a>");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "<Popconfirm");
                    // TableTitle is placed directly into the confirmation text, for example
                    // "确认删除该用户信息吗?".
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "title=\"确认删除该" + tableConfigModel.TableTitle + "信息吗?\"");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "onConfirm={async () => {");
                    // The raw DDLUniqueName is appended after "record.". The table reloads only
                    // when the delete result is truthy and actionRef.current exists.
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "const sucesse = await handelDelete(record." + webPageCodeModel.interfaceNameSpaceModel.DDLUniqueName + ");");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "if (sucesse && actionRef.current) {");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(9) + "actionRef.current.reload();");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "}");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "}}");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + ">");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "<a>删除</a>");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "</Popconfirm>");
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "</Space>");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + ");");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
            }
        }

        /// <summary>
        /// 构造抽屉里的字段显示元素
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="_DataTable"></param>
        public static void BuildDrawerSubModel(StringBuilder stringBuilder, DataTable _DataTable)
        {
            // The rows are ordered the same way as in BuildListModel, so drawer fields line up
            // with the list columns. _DataTable must be non-null.
            DataRow[] drs = _DataTable.Select("", "ColumnIndex,INTERFACEMODEL_ID");
            foreach (DataRow item in drs)
            {
                // Unlike the list builder, only the ShowDrawer flag matters here. ShowList,
                // DDLselect and the drawer title have no effect.
                if (item["ShowDrawer"].ToString() != "1")
                {
                    continue;
                }

                string comment = item["INTERFACEMODEL_COMMENT"].ToString().Split('(')[0].Split('（')[0];
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "{");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "dataIndex: '" + item["INTERFACEMODEL_NAME"] + "', ");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "title: '" + comment + "',");

                // Format "1" becomes a select only when the field has an enum source. No hideIn
                // flags are written, so every drawer column keeps the component defaults.
                switch (item["INTERFACEMODEL_FORMAT"].ToString())
                {
                    case "1":
                        if (item["FieldExplainField"].ToString() != "")
                        {
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "valueType: 'select',");
                        }
                        break;
                    case "2":
                        if (item["INTERFACEMODEL_NAME"].ToString().ToUpper() == "OPERATE_DATE")
                        {
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "valueType: 'fromNow',");
                        }
                        else
                        {
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "valueType: 'date',");
                        }
                        break;
                    default:
                        break;
                }

                if (!string.IsNullOrWhiteSpace(item["ColumnWidth"].ToString()))
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "width: " + item["ColumnWidth"] + ",");
                }

                if (!string.IsNullOrWhiteSpace(item["ContentAlign"].ToString()))
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "align: '" + item["ContentAlign"] + "',");
                }
                CommonHelper.SetFieldSort(stringBuilder, item["OrderByType"].ToString(), 3);

                // The options request uses FieldExplainField as both the explain field and the
                // session name, the same call the list columns emit.
                if (item["FieldExplainField"].ToString() != "")
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "request: async () => {");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "return await getFieldEnumTree({ FieldExplainField: '" + item["FieldExplainField"] + "', sessionName: '" + item["FieldExplainField"] + "' });");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "return options");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
                }

                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
            }
        }
    }
}
