/*
 * Turns interface definitions stored as DataTable rows into front-end source text, and also packs
 * a WebPageCodeModel into a JSON string. GetInterfaceWebPageCode copies the model's present
 * sections into nested JSON objects. BuildDataModel writes TypeScript `export type` blocks into a
 * caller-owned StringBuilder: the first overload picks root rows and hands each root's children to
 * the second overload. GetService works the same way: the first overload creates the builder,
 * writes the import lines, and then calls the second overload for the main interfaces, then the
 * related interfaces, then any chart interfaces. Each call appends one exported async request
 * function per interface row, so the order of these calls is the order of the generated code.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Text;
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using System.Collections.Generic;
using System.Linq;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    /// <summary>
    /// 业务处理-CS生成
    /// </summary>
    public partial class WebPageCodeHelper
    {
        /// <summary>
        /// 获取接口面板代码
        /// </summary>
        /// <param name="webPageCodeModel"></param>
        /// <returns></returns>
        public static String GetInterfaceWebPageCode(WebPageCodeModel webPageCodeModel)
        {
            // The root object gets a key only for each sub-model that is present. A missing
            // section is therefore absent from the JSON rather than written as null.
            JObject _JObject = new JObject();

            // These four values are copied without any check. webPageCodeModel itself must not be
            // null, or this first member access throws NullReferenceException.
            _JObject["CodeGuid"] = webPageCodeModel.CodeGuid;
            _JObject["HostInterfaceId"] = webPageCodeModel.HostInterfaceId;
            _JObject["InterfaceType"] = webPageCodeModel.InterfaceType;
            _JObject["ListType"] = webPageCodeModel.ListType;

            // Each optional section below uses the same pattern. If the sub-model exists, its
            // properties are copied one by one into a nested JObject, which is stored under a key
            // named like the sub-model property.
            if (webPageCodeModel.treeViewModel != null)
            {
                JObject _TreeViewModel = new JObject();

                _TreeViewModel["TreeViewWidth"] = webPageCodeModel.treeViewModel.TreeViewWidth;
                _TreeViewModel["DataAuthority"] = webPageCodeModel.treeViewModel.DataAuthority;
                _TreeViewModel["InitialSearch"] = webPageCodeModel.treeViewModel.InitialSearch;
                _TreeViewModel["SelectFresh"] = webPageCodeModel.treeViewModel.SelectFresh;
                _TreeViewModel["Province_Code"] = webPageCodeModel.treeViewModel.Province_Code;
                _TreeViewModel["TreeViewType"] = webPageCodeModel.treeViewModel.TreeViewType;
                _TreeViewModel["DataMode"] = webPageCodeModel.treeViewModel.DataMode;
                _TreeViewModel["UsedDefinedModeValue"] = webPageCodeModel.treeViewModel.UsedDefinedModeValue;
                _TreeViewModel["UsedDefinedModeText"] = webPageCodeModel.treeViewModel.UsedDefinedModeText;
                _TreeViewModel["SearchParentParams"] = webPageCodeModel.treeViewModel.SearchParentParams;
                _TreeViewModel["SearchParams"] = webPageCodeModel.treeViewModel.SearchParams;

                _JObject["treeViewModel"] = _TreeViewModel;
            }

            if (webPageCodeModel.interfaceNameSpaceModel != null)
            {
                JObject _InterfaceNameSpaceModel = new JObject();

                _InterfaceNameSpaceModel["txtParamsName"] = webPageCodeModel.interfaceNameSpaceModel.txtParamsName;
                _InterfaceNameSpaceModel["txtInterfaceName"] = webPageCodeModel.interfaceNameSpaceModel.txtInterfaceName;
                _InterfaceNameSpaceModel["DDLUniqueName"] = webPageCodeModel.interfaceNameSpaceModel.DDLUniqueName;

                _JObject["interfaceNameSpaceModel"] = _InterfaceNameSpaceModel;
            }

            if (webPageCodeModel.searchControlModel != null)
            {
                JObject _SearchControlModel = new JObject();

                _SearchControlModel["DDLsearchKeyValue"] = webPageCodeModel.searchControlModel.DDLsearchKeyValue;
                _SearchControlModel["DDLsearchKeyText"] = webPageCodeModel.searchControlModel.DDLsearchKeyText;
                _SearchControlModel["DDLselect"] = webPageCodeModel.searchControlModel.DDLselect;
                _SearchControlModel["DDLStartDate"] = webPageCodeModel.searchControlModel.DDLStartDate;
                _SearchControlModel["DDLEndDate"] = webPageCodeModel.searchControlModel.DDLEndDate;
                _SearchControlModel["DateFormat"] = webPageCodeModel.searchControlModel.DateFormat;
                _SearchControlModel["DefaultDateValue"] = webPageCodeModel.searchControlModel.DefaultDateValue;

                _JObject["searchControlModel"] = _SearchControlModel;
            }

            if (webPageCodeModel.tableLayoutModel != null)
            {
                JObject _TableLayoutModel = new JObject();

                _TableLayoutModel["TableTitle"] = webPageCodeModel.tableLayoutModel.TableTitle;
                _TableLayoutModel["TableToolBar"] = webPageCodeModel.tableLayoutModel.TableToolBar;
                _TableLayoutModel["SummaryTitle"] = webPageCodeModel.tableLayoutModel.SummaryTitle;
                _TableLayoutModel["ShowOption"] = webPageCodeModel.tableLayoutModel.ShowOption;
                _TableLayoutModel["ShowOptions"] = webPageCodeModel.tableLayoutModel.ShowOptions;
                _TableLayoutModel["ShowPagination"] = webPageCodeModel.tableLayoutModel.ShowPagination;
                _TableLayoutModel["ShowExportExcel"] = webPageCodeModel.tableLayoutModel.ShowExportExcel;
                _TableLayoutModel["BtnNameToolBar"] = webPageCodeModel.tableLayoutModel.BtnNameToolBar;
                _TableLayoutModel["EditorTitle"] = webPageCodeModel.tableLayoutModel.EditorTitle;
                _TableLayoutModel["EditorWidth"] = webPageCodeModel.tableLayoutModel.EditorWidth;
                _TableLayoutModel["ExcelTitle"] = webPageCodeModel.tableLayoutModel.ExcelTitle;
                _TableLayoutModel["ShowPrint"] = webPageCodeModel.tableLayoutModel.ShowPrint;
                _TableLayoutModel["DrawerTitle"] = webPageCodeModel.tableLayoutModel.DrawerTitle;
                _TableLayoutModel["EveryLineCount"] = webPageCodeModel.tableLayoutModel.EveryLineCount;
                _TableLayoutModel["DrawerWidth"] = webPageCodeModel.tableLayoutModel.DrawerWidth;

                _JObject["tableLayoutModel"] = _TableLayoutModel;
            }

            if (webPageCodeModel.attachmentLayoutModel != null)
            {
                JObject _AttachmentLayoutModel = new JObject();

                _AttachmentLayoutModel["ShowAttachmentValue"] = webPageCodeModel.attachmentLayoutModel.ShowAttachmentValue;
                _AttachmentLayoutModel["Attachment_Type"] = webPageCodeModel.attachmentLayoutModel.Attachment_Type;
                _AttachmentLayoutModel["Attachment_Field"] = webPageCodeModel.attachmentLayoutModel.Attachment_Field;
                _AttachmentLayoutModel["Accept_Type"] = webPageCodeModel.attachmentLayoutModel.Accept_Type;
                _AttachmentLayoutModel["SearchAttachment"] = webPageCodeModel.attachmentLayoutModel.SearchAttachment;
                _AttachmentLayoutModel["UploadAttachment"] = webPageCodeModel.attachmentLayoutModel.UploadAttachment;
                _AttachmentLayoutModel["AttachmentTitle"] = webPageCodeModel.attachmentLayoutModel.AttachmentTitle;
                _AttachmentLayoutModel["Storage_TableName"] = webPageCodeModel.attachmentLayoutModel.Storage_TableName;
                _JObject["attachmentLayoutModel"] = _AttachmentLayoutModel;
            }

            if (webPageCodeModel.relateInterfaceModel != null)
            {
                JObject _relateInterfaceModel = new JObject();

                // The JSON key is "RelateInterfaceId", while the property read is RelateInterface.
                // Code reading this JSON must use the key name.
                _relateInterfaceModel["RelateInterfaceId"] = webPageCodeModel.relateInterfaceModel.RelateInterface;
                _relateInterfaceModel["HostField"] = webPageCodeModel.relateInterfaceModel.HostField;
                _relateInterfaceModel["RelateField"] = webPageCodeModel.relateInterfaceModel.RelateField;
                _relateInterfaceModel["dtGridViewExRelate"] = webPageCodeModel.relateInterfaceModel.dtGridViewExRelate;
                _relateInterfaceModel["dtRelateEditorTable"] = webPageCodeModel.relateInterfaceModel.dtRelateEditorTable;
                _JObject["relateInterfaceModel"] = _relateInterfaceModel;
            }

            // Three charts are stored with their letter prefixes F, S and T kept. Each chart has a
            // session, value, text, title and params entry.
            if (webPageCodeModel.webChartModel != null)
            {
                JObject _WebChartModel = new JObject();

                _WebChartModel["FChartSession"] = webPageCodeModel.webChartModel.FChartSession;
                _WebChartModel["SChartSession"] = webPageCodeModel.webChartModel.SChartSession;
                _WebChartModel["TChartSession"] = webPageCodeModel.webChartModel.TChartSession;

                _WebChartModel["FChartValue"] = webPageCodeModel.webChartModel.FChartValue;
                _WebChartModel["FChartText"] = webPageCodeModel.webChartModel.FChartText;
                _WebChartModel["FChartTitle"] = webPageCodeModel.webChartModel.FChartTitle;
                _WebChartModel["FChartParams"] = webPageCodeModel.webChartModel.FChartParams;

                _WebChartModel["SChartValue"] = webPageCodeModel.webChartModel.SChartValue;
                _WebChartModel["SChartText"] = webPageCodeModel.webChartModel.SChartText;
                _WebChartModel["SChartTitle"] = webPageCodeModel.webChartModel.SChartTitle;
                _WebChartModel["SChartParams"] = webPageCodeModel.webChartModel.SChartParams;

                _WebChartModel["TChartValue"] = webPageCodeModel.webChartModel.TChartValue;
                _WebChartModel["TChartText"] = webPageCodeModel.webChartModel.TChartText;
                _WebChartModel["TChartTitle"] = webPageCodeModel.webChartModel.TChartTitle;
                _WebChartModel["TChartParams"] = webPageCodeModel.webChartModel.TChartParams;

                _JObject["webChartModel"] = _WebChartModel;
            }

            // The three table members are serialized to text first and stored as string values,
            // not as nested objects. A reader must parse them a second time. For example, the
            // value is "[{...}]" in quotes, not an array.
            if (webPageCodeModel.dtGVEModel != null)
            {
                _JObject["dtGVEModel"] = JsonConvert.SerializeObject(webPageCodeModel.dtGVEModel);
            }

            if (webPageCodeModel.dtGVEOtherModel != null)
            {
                _JObject["dtGVEOtherModel"] = JsonConvert.SerializeObject(webPageCodeModel.dtGVEOtherModel);
            }

            if (webPageCodeModel.dtEditor != null)
            {
                _JObject["dtEditor"] = JsonConvert.SerializeObject(webPageCodeModel.dtEditor);
            }

            // JToken.ToString() with no arguments produces indented JSON.
            return _JObject.ToString();
        }

        /// <summary>
        /// 拼接标准模型
        /// </summary>
        /// <param name="_DataModel"></param>
        /// <param name="dtInterfaceModel"></param>
        /// <param name="dtDataModel"></param>
        public static void BuildDataModel(StringBuilder _DataModel, DataTable dtInterfaceModel, DataTable dtDataModel = null)
        {
            // Root rows are those whose parent id is -1, sorted by INTERFACEMODEL_ID. Each root
            // becomes one exported type, emitted in id order.
            DataRow[] dataRows = dtInterfaceModel.Select("INTERFACEMODEL_PID = -1", "INTERFACEMODEL_ID");
            foreach (DataRow row in dataRows)
            {
                // 根据模型行获取子集数据
                dtInterfaceModel.DefaultView.RowFilter = "INTERFACEMODEL_PID = " + row["INTERFACEMODEL_ID"]?.ToString();
                dtInterfaceModel.DefaultView.Sort = "INTERFACEMODEL_ID";
                // ToTable copies the filtered, sorted view into a new table. The child rows stay
                // fixed when the next pass changes the filter.
                DataTable childTable = dtInterfaceModel.DefaultView.ToTable();
                // The root row supplies the type's heading comment and type name, and only its
                // direct children become fields.
                BuildDataModel(_DataModel, row["INTERFACEMODEL_COMMENT"].ToString(), row["INTERFACEMODEL_NAME"].ToString(), childTable, dtDataModel);
            }
        }

        /// <summary>
        /// 拼接标准模型
        /// </summary>
        /// <param name="_DataModel"></param>
        /// <param name="ModelNameComment"></param>
        /// <param name="ModelName"></param>
        /// <param name="dtInterfaceModel"></param>
        /// <param name="dtDataModel"></param>
        public static void BuildDataModel(StringBuilder _DataModel, string ModelNameComment, string ModelName, DataTable dtInterfaceModel, DataTable dtDataModel = null)
        {
            // Writes the heading comment and opens the type body. The body is closed by the "};"
            // appended after the loop. Rows are written in the order they appear in
            // dtInterfaceModel.
            _DataModel.AppendLine("// " + ModelNameComment);
            _DataModel.AppendLine("export type " + ModelName + " = {");
            foreach (DataRow row in dtInterfaceModel.Rows)
            {
                // A field named "index" is never written into the type.
                if (row["INTERFACEMODEL_NAME"].ToString() == "index")
                    continue;

                // Format codes other than 1, 4 and 5 keep the string type.
                string SearchInterfaceFormatType = "string";
                switch (HZQR.Common.TypeParseExtenions.TryParseToInt(row["INTERFACEMODEL_FORMAT"], 0))
                {
                    case 1:
                        SearchInterfaceFormatType = "number";
                        break;
                    // Format 4 is an object field. Its type name is looked up in dtDataModel using
                    // the same INTERFACEMODEL_ID as the field row. Without a match, or without
                    // dtDataModel, the field is typed any. Example: field id 37 with a dtDataModel
                    // row (id 37, name "CarModel") gives "CarModel".
                    case 4:
                        SearchInterfaceFormatType = "any";
                        if (dtDataModel != null && dtDataModel.Rows.Count > 0)
                        {
                            // The filter text is built from the row's id. An empty id leaves
                            // "INTERFACEMODEL_ID = " incomplete, and Select then throws instead of
                            // returning no rows.
                            DataRow[] dr = dtDataModel.Select("INTERFACEMODEL_ID = " + row["INTERFACEMODEL_ID"]?.ToString());
                            if (dr.Length > 0)
                            {
                                SearchInterfaceFormatType = dr[0]["INTERFACEMODEL_NAME"].ToString();
                            }
                        }
                        break;
                    // Format 5 is an array field. It uses the same lookup as format 4 and appends
                    // "[]". In the example above this gives "CarModel[]", and "any[]" when nothing
                    // matches.
                    case 5:
                        SearchInterfaceFormatType = "any[]";
                        if (dtDataModel != null && dtDataModel.Rows.Count > 0)
                        {
                            DataRow[] dr = dtDataModel.Select("INTERFACEMODEL_ID = " + row["INTERFACEMODEL_ID"]?.ToString());
                            if (dr.Length > 0)
                            {
                                SearchInterfaceFormatType = $"{dr[0]["INTERFACEMODEL_NAME"].ToString()}[]";
                            }
                        }
                        break;
                }

                // A field is written as required when REQUIRED is the text "1" or the raw FORMAT
                // text is exactly "0". All other fields get "?:". Example: REQUIRED 0, FORMAT 1,
                // name Age gives "Age?: number; // comment". REQUIRED 1 gives "Age: number; //
                // comment".
                if (row["INTERFACEMODEL_REQUIRED"].ToString() == "1" || row["INTERFACEMODEL_FORMAT"].ToString() == "0")
                {
                    _DataModel.AppendLine(CommonHelper.GetTabChar(1) + row["INTERFACEMODEL_NAME"].ToString() + ": " + SearchInterfaceFormatType + "; // " + row["INTERFACEMODEL_COMMENT"].ToString());
                }
                else
                {
                    _DataModel.AppendLine(CommonHelper.GetTabChar(1) + row["INTERFACEMODEL_NAME"].ToString() + "?: " + SearchInterfaceFormatType + "; // " + row["INTERFACEMODEL_COMMENT"].ToString());
                }
            }
            _DataModel.AppendLine("};");
        }

        /// <summary>
        /// GetService entry point. It returns a new builder that starts with the fixed imports. A
        /// type import from './data' is written only for each of the three names that is not blank.
        /// ParamsTable is used only for the related interfaces, and ChartInterfaceIds causes one
        /// database query per numeric id through the given transaction.
        /// </summary>
        public static StringBuilder GetService(ServiceModel.Transaction transaction, DataTable ServiceTable, DataTable ParamsTable = null, string ServiceParamsName = "", string ServiceClassName = "", string ServiceModelName = "", DataTable ServiceRelateTable = null, string RelateClassName = "", string RelateModelName = "", List<string> ChartInterfaceIds = null)
        {
            StringBuilder _Service = new StringBuilder();
            _Service.AppendLine("import { tableList, wrapTreeNode } from '@/utils/format';");
            _Service.AppendLine("import request from '@/utils/request';");
            // The imports must come before any function text, so they are written before the inner
            // overload runs.
            if (!string.IsNullOrWhiteSpace(ServiceParamsName))
            {
                _Service.AppendLine("import type { " + ServiceParamsName + " } from './data'; // 引用入参数据对象");
            }
            if (!string.IsNullOrWhiteSpace(ServiceModelName))
            {
                _Service.AppendLine("import type { " + ServiceModelName + " } from './data'; // 引用标准接口数据对象");
            }
            if (!string.IsNullOrWhiteSpace(RelateModelName))
            {
                _Service.AppendLine("import type { " + RelateModelName + " } from './data'; // 引用关联表接口数据对象");
            }

            // The main interfaces always get null for ParamsTable. Their detail functions
            // therefore always take the default single "<class>Id" parameter, even when a
            // ParamsTable is supplied.
            GetService(_Service, ServiceTable, null, ServiceParamsName, ServiceClassName, ServiceModelName);

            if (ServiceRelateTable != null && ServiceRelateTable.Rows.Count > 0)
            {
                // The related section runs only when its table has rows. IsRelate true makes the
                // list and detail functions getSubList and getSubDetail, so they do not collide
                // with getList and getDetail exported from the same module. An empty params name
                // makes generic functions take "params?: any".
                GetService(_Service, ServiceRelateTable, ParamsTable, "", RelateClassName, RelateModelName, true);
            }

            if (ChartInterfaceIds != null)
            {
                foreach (string ids in ChartInterfaceIds)
                {
                    long interfaceId;
                    // An entry that does not parse as a long is skipped without any output.
                    if (!long.TryParse(ids, out interfaceId))
                        continue;

                    INTERFACE biINTERFACE = new INTERFACE(transaction);
                    // interfaceId is a parsed long, so the appended WHERE text contains only its
                    // digits and an optional minus sign.
                    DataTable oDataTable_Interface = biINTERFACE.FillDataTable("WHERE INTERFACE_ID = " + interfaceId, null, 0, 0);

                    // Chart interfaces get no params, class or model names. The generic branch
                    // therefore types their argument as any, and the update and delete branches
                    // would build names from an empty class name.
                    GetService(_Service, oDataTable_Interface, null);
                }
            }
            return _Service;
        }

        /// <summary>
        /// Each row produces one exported function, chosen by the prefix of INTERFACE_NAME. Every
        /// branch opens the function body, and the shared "}" after the branches closes it.
        /// </summary>
        public static void GetService(StringBuilder _Service, DataTable ServiceTable, DataTable ParamsTable = null, string ServiceParamsName = "", string ServiceClassName = "", string ServiceModelName = "", bool IsRelate = false)
        {
            foreach (DataRow row in ServiceTable.Rows)
            {
                // Verb code "2" means POST and anything else means GET. This value is used only by
                // the generic branch when its response format is not 0.
                string method = row["INTERFACE_ACCEPTVERBS"].ToString() == "2" ? "POST" : "GET";
                // Takes the third element of the route split on '/'. This is computed for every
                // row, and a route with fewer than three elements throws IndexOutOfRangeException.
                // Example: "api/Car/GetCarInfo" yields "GetCarInfo", but "/api/Car/GetCarInfo"
                // yields "Car" because the leading slash adds an empty first element.
                string serviceName = row["INTERFACE_ROUTE"].ToString().Split('/')[2];
                _Service.AppendLine("// " + row["INTERFACE_NAME"]?.ToString());

                // List branch. The generated function always POSTs, whatever the verb column says.
                // It returns an empty page shape when Result_Code is not 100, and otherwise passes
                // Result_Data to tableList.
                if (row["INTERFACE_NAME"].ToString().StartsWith("获取列表【"))
                {
                    _Service.AppendLine("export async function get" + (IsRelate ? "Sub" : "") + "List(params?: any) {");
                    // The generated code copies params and sets PageIndex from
                    // params.searchParameter.current. Without params it sends an empty object.
                    _Service.AppendLine(CommonHelper.GetTabChar(1) + "const search = params ? { ...params, SortStr: params?.SortStr, keyWord: params?.keyWord, PageIndex: params?.searchParameter.current } : {};");
                    _Service.AppendLine(CommonHelper.GetTabChar(1) + "const data = await request(`" + row["INTERFACE_ROUTE"]?.ToString() + "`, {");
                    _Service.AppendLine(CommonHelper.GetTabChar(2) + "method: 'POST',");
                    _Service.AppendLine(CommonHelper.GetTabChar(2) + "data: search,");
                    _Service.AppendLine(CommonHelper.GetTabChar(1) + "});");
                    _Service.AppendLine("");
                    _Service.AppendLine(CommonHelper.GetTabChar(1) + "if (data.Result_Code !== 100) {");
                    _Service.AppendLine(CommonHelper.GetTabChar(2) + "return {");
                    _Service.AppendLine(CommonHelper.GetTabChar(3) + "data: [],");
                    _Service.AppendLine(CommonHelper.GetTabChar(3) + "current: 1,");
                    _Service.AppendLine(CommonHelper.GetTabChar(3) + "pageSize: 10,");
                    _Service.AppendLine(CommonHelper.GetTabChar(3) + "total: 0,");
                    _Service.AppendLine(CommonHelper.GetTabChar(3) + "success: false");
                    _Service.AppendLine(CommonHelper.GetTabChar(2) + "}");
                    _Service.AppendLine(CommonHelper.GetTabChar(1) + "}");
                    _Service.AppendLine("");
                    _Service.AppendLine(CommonHelper.GetTabChar(1) + "return tableList(data.Result_Data);");
                }
                else if (row["INTERFACE_NAME"].ToString().StartsWith("获取明细【"))
                {
                    // The default detail signature uses one id named after the lowercased class
                    // name. Example: ServiceClassName "CarInfo" gives "carinfoId: number" and the
                    // query "carinfoId=${carinfoId}".
                    string paramsType = ServiceClassName.ToLower() + "Id: number";
                    string paramsGetUrl = ServiceClassName.ToLower() + "Id=${" + ServiceClassName.ToLower() + "Id}";
                    // When parameter rows exist, the default is replaced by this interface's own
                    // parameters. If none match INTERFACE_ID, both strings stay empty and the
                    // generated function takes no arguments, with its URL ending in "?".
                    if (ParamsTable != null && ParamsTable.Rows.Count > 0)
                    {
                        paramsType = "";
                        paramsGetUrl = "";
                        DataRow[] rows = ParamsTable.Select("INTERFACE_ID = " + row["INTERFACE_ID"]?.ToString());
                        foreach (DataRow row2 in rows)
                        {
                            string ParamsFormatType = "string";
                            // Parameter formats add 3 → boolean, which the data model mapping does
                            // not have. Unlisted codes stay string.
                            switch (HZQR.Common.TypeParseExtenions.TryParseToInt(row2["INTERFACEPARAMS_FORMAT"], 0))
                            {
                                case 1:
                                    ParamsFormatType = "number";
                                    break;
                                case 3:
                                    ParamsFormatType = "boolean";
                                    break;
                                case 4:
                                    ParamsFormatType = "any";
                                    break;
                                case 5:
                                    ParamsFormatType = "any[]";
                                    break;
                            }

                            // Parameters are joined in Select order, with "?" marking the ones
                            // that are not required. Example: A (required, format 1) and B (not
                            // required, format 0) give "A: number, B?: string" and the query
                            // "A=${A}&B=${B}". Values go into the template literal unencoded.
                            paramsType += (paramsType == "" ? "" : ", ") + row2["INTERFACEPARAMS_NAME"]?.ToString() + (row2["INTERFACEPARAMS_REQUIRED"].ToString() == "1" ? "" : "?") + ": " + ParamsFormatType;
                            paramsGetUrl += (paramsGetUrl == "" ? "" : "&") + row2["INTERFACEPARAMS_NAME"]?.ToString() + "=${" + row2["INTERFACEPARAMS_NAME"]?.ToString() + "}";
                        }

                    }

                    _Service.AppendLine("export async function get" + (IsRelate ? "Sub" : "") + "Detail(" + paramsType + ") {");
                    _Service.AppendLine(CommonHelper.GetTabChar(1) + "const data = await request(`" + row["INTERFACE_ROUTE"]?.ToString() + "?" + paramsGetUrl + "`, {");
                    _Service.AppendLine(CommonHelper.GetTabChar(2) + "method: 'GET',");
                    _Service.AppendLine(CommonHelper.GetTabChar(1) + "});");
                    _Service.AppendLine("");
                    _Service.AppendLine(CommonHelper.GetTabChar(1) + "if (data.Result_Code !== 100) {");
                    _Service.AppendLine(CommonHelper.GetTabChar(2) + "return data.Result_Desc");
                    _Service.AppendLine(CommonHelper.GetTabChar(1) + "}");
                    _Service.AppendLine("");
                    _Service.AppendLine(CommonHelper.GetTabChar(1) + "return data.Result_Data;");
                }
                else if (row["INTERFACE_NAME"].ToString().StartsWith("同步数据【"))
                {
                    _Service.AppendLine("export async function update" + ServiceClassName.ToLower() + "(" + ServiceClassName.ToLower() + ": " + ServiceModelName + ") {");
                    _Service.AppendLine(CommonHelper.GetTabChar(1) + "return request(`" + row["INTERFACE_ROUTE"]?.ToString() + "`, {");
                    _Service.AppendLine(CommonHelper.GetTabChar(2) + "method: 'POST',");
                    _Service.AppendLine(CommonHelper.GetTabChar(2) + "data: " + ServiceClassName.ToLower() + ",");
                    _Service.AppendLine(CommonHelper.GetTabChar(2) + "requestType: 'form',");
                    _Service.AppendLine(CommonHelper.GetTabChar(1) + "});");
                }
                else if (row["INTERFACE_NAME"].ToString().StartsWith("删除数据【"))
                {
                    // Delete branch. The id parameter ends in lowercase "id", unlike the detail
                    // branch's "Id", and is sent in the query string of a form POST.
                    _Service.AppendLine("export async function del" + ServiceClassName.ToLower() + "(" + ServiceClassName.ToLower() + "id: number) {");
                    _Service.AppendLine(CommonHelper.GetTabChar(1) + "return request(`" + row["INTERFACE_ROUTE"]?.ToString() + "?" + ServiceClassName.ToLower() + "id=${" + ServiceClassName.ToLower() + "id}`, {");
                    _Service.AppendLine(CommonHelper.GetTabChar(2) + "method: 'POST',");
                    _Service.AppendLine(CommonHelper.GetTabChar(2) + "requestType: 'form',");
                    _Service.AppendLine(CommonHelper.GetTabChar(1) + "});");
                }
                else
                {
                    // Generic branch. The function is named from the route element above. Its
                    // argument uses ServiceParamsName when one is given, otherwise any.
                    _Service.AppendLine("export async function " + serviceName + "(params?: " + (!string.IsNullOrWhiteSpace(ServiceParamsName) ? ServiceParamsName : "any") + ") {");
                    int ResponseFormat = HZQR.Common.TypeParseExtenions.TryParseToInt(row["RESPONSE_FORMAT"], 0);
                    // For any non-zero RESPONSE_FORMAT, the request is awaited first into data,
                    // using the verb from the INTERFACE_ACCEPTVERBS check and sending params as
                    // the params option. A format with no case below (for example 5) still makes
                    // this request, but the generated function has no return statement.
                    if (ResponseFormat != 0)
                    {
                        _Service.AppendLine(CommonHelper.GetTabChar(1) + "const data = await request('" + row["INTERFACE_ROUTE"]?.ToString() + "', {");
                        _Service.AppendLine(CommonHelper.GetTabChar(2) + "method: '" + method + "',");
                        _Service.AppendLine(CommonHelper.GetTabChar(2) + "params,");
                        _Service.AppendLine(CommonHelper.GetTabChar(1) + "});");
                        _Service.AppendLine("");
                    }
                    switch (ResponseFormat)
                    {
                        // Format 0 skips the data variable and returns the request result
                        // directly.
                        case 0:
                            _Service.AppendLine(CommonHelper.GetTabChar(1) + "return await request(`" + row["INTERFACE_ROUTE"]?.ToString() + "`, {");
                            // This branch uses its own verb test: "1" means GET and anything else
                            // means POST with form data. A verb code outside 1 and 2 therefore
                            // gets POST here but GET in the other formats.
                            if (row["INTERFACE_ACCEPTVERBS"].ToString() == "1")
                            {
                                _Service.AppendLine(CommonHelper.GetTabChar(2) + "method: 'GET',");
                                _Service.AppendLine(CommonHelper.GetTabChar(2) + "params");
                            }
                            else
                            {
                                _Service.AppendLine(CommonHelper.GetTabChar(2) + "method: 'POST',");
                                _Service.AppendLine(CommonHelper.GetTabChar(2) + "data: params,");
                                _Service.AppendLine(CommonHelper.GetTabChar(2) + "requestType: 'form',");
                            }
                            _Service.AppendLine(CommonHelper.GetTabChar(1) + "});");
                            break;
                        // Formats 1 and 3 generate the same code: Result_Desc when Result_Code is
                        // not 100, otherwise Result_Data.
                        case 1:
                        case 3:
                            _Service.AppendLine(CommonHelper.GetTabChar(1) + "if (data.Result_Code !== 100) {");
                            _Service.AppendLine(CommonHelper.GetTabChar(2) + "return data.Result_Desc");
                            _Service.AppendLine(CommonHelper.GetTabChar(1) + "}");
                            _Service.AppendLine("");
                            _Service.AppendLine(CommonHelper.GetTabChar(1) + "return data.Result_Data;");
                            break;
                        // Format 2 is a paged list. It matches the list branch: an empty page on
                        // failure, otherwise tableList over Result_Data.
                        case 2:
                            _Service.AppendLine(CommonHelper.GetTabChar(1) + "if (data.Result_Code !== 100) {");
                            _Service.AppendLine(CommonHelper.GetTabChar(2) + "return {");
                            _Service.AppendLine(CommonHelper.GetTabChar(3) + "data: [],");
                            _Service.AppendLine(CommonHelper.GetTabChar(3) + "current: 1,");
                            _Service.AppendLine(CommonHelper.GetTabChar(3) + "pageSize: 10,");
                            _Service.AppendLine(CommonHelper.GetTabChar(3) + "total: 0,");
                            _Service.AppendLine(CommonHelper.GetTabChar(3) + "success: false");
                            _Service.AppendLine(CommonHelper.GetTabChar(2) + "}");
                            _Service.AppendLine(CommonHelper.GetTabChar(1) + "}");
                            _Service.AppendLine("");
                            _Service.AppendLine(CommonHelper.GetTabChar(1) + "return tableList(data.Result_Data);");
                            break;
                        // Format 4 is a tree. It returns an empty array on failure, otherwise it
                        // wraps Result_Data.List with wrapTreeNode and returns a copy spread into
                        // a new array.
                        case 4:
                            _Service.AppendLine(CommonHelper.GetTabChar(1) + "if (data.Result_Code !== 100) {");
                            _Service.AppendLine(CommonHelper.GetTabChar(2) + "return []");
                            _Service.AppendLine(CommonHelper.GetTabChar(1) + "}");
                            _Service.AppendLine("");
                            _Service.AppendLine(CommonHelper.GetTabChar(1) + "const treeTable = await wrapTreeNode(data.Result_Data.List);");
                            _Service.AppendLine(CommonHelper.GetTabChar(1) + "return [...treeTable];");
                            break;
                    }
                }

                // Closes whichever function the branch above opened. Every branch leaves its body
                // unclosed for this line.
                _Service.AppendLine("}");
            }
        }
    }
}
