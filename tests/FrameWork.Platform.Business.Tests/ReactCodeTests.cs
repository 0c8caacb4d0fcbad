/*
 * Checks three outputs of WebPageCodeHelper for a React front end. The first Fact stores interface
 * rows and their parameters in one Transaction, reads them back, and checks the service.ts text
 * that GetService writes: one function per interface row, with its route, verb and parameters. The
 * second builds interface model rows in memory and compares the exact data.d.ts types from
 * BuildDataModel. The third serializes a WebPageCodeModel with GetInterfaceWebPageCode and reads
 * the JSON back to find each setting under its own name.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperMap.RealEstate.FrameWork.Platform.Business;
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using SuperMap.RealEstate.ServiceModel;
using Xunit;

namespace FrameWork.Platform.Business.Tests
{
    /// <summary>
    /// React 代码：service.ts、data.d.ts、页面配置 JSON
    /// </summary>
    public class ReactCodeTests
    {
        [Fact]
        public void GetService_WritesTemplatesPickedByInterfaceName()
        {
            string service;
            using (Transaction transaction = new Transaction())
            {
                string columns = "INTERFACE_PID, INTERFACE_NAME, INTERFACE_ROUTE, INTERFACE_ACCEPTVERBS, RESPONSE_FORMAT";
                // The host row has INTERFACE_PID -1 and no verb. Its returned key becomes the
                // parent of the five staff interfaces.
                int host = Db.Insert(transaction, "INTERFACE", "INTERFACE_PID, INTERFACE_NAME, INTERFACE_ROUTE, INTERFACE_TYPE", "-1, '员工', 'Staff', 0");
                // Verb 2 is expected as method 'POST' and verb 1 as 'GET'. Each of the five rows
                // is expected to yield its own function: getList, getDetail, updatestaff, delstaff
                // and ImportStaff.
                Db.Insert(transaction, "INTERFACE", columns, host + ", '获取列表【员工】', 'api/Staff/GetStaffList', 2, 2");
                Db.Insert(transaction, "INTERFACE", columns, host + ", '获取明细【员工】', 'api/Staff/GetStaffDetail', 1, 1");
                Db.Insert(transaction, "INTERFACE", columns, host + ", '同步数据【员工】', 'api/Staff/SynchroStaff', 2, 1");
                Db.Insert(transaction, "INTERFACE", columns, host + ", '删除数据【员工】', 'api/Staff/DeleteStaff', 2, 1");
                Db.Insert(transaction, "INTERFACE", columns, host + ", '导入数据【员工】', 'api/Staff/ImportStaff', 2, 0");
                int relate = Db.Insert(transaction, "INTERFACE", "INTERFACE_PID, INTERFACE_NAME, INTERFACE_ROUTE, INTERFACE_TYPE", "-1, '证件', 'Cert', 0");
                int relateDetail = Db.Insert(transaction, "INTERFACE", columns, relate + ", '获取明细【证件】', 'api/Cert/GetCertDetail', 1, 1");
                string paramColumns = "INTERFACE_ID, INTERFACEPARAMS_NAME, INTERFACEPARAMS_FORMAT, INTERFACEPARAMS_REQUIRED";
                // StaffId has format 1 and is required, while CertType has format 0 and is
                // optional. getSubDetail is expected as (StaffId: number, CertType?: string), with
                // both values put in the query string.
                Db.Insert(transaction, "INTERFACEPARAMS", paramColumns, relateDetail + ", 'StaffId', 1, 1");
                Db.Insert(transaction, "INTERFACEPARAMS", paramColumns, relateDetail + ", 'CertType', 0, 0");
                // This interface has no parent and reaches GetService only through the id list.
                // There its key is given as text next to an entry "x" that is no key. It is
                // expected as GetStaffCount with method 'GET', returning
                // tableList(data.Result_Data) as the last function.
                int chart = Db.Insert(transaction, "INTERFACE", columns, "-1, '员工统计', 'api/Chart/GetStaffCount', 1, 2");

                // ORDER BY INTERFACE_ID keeps the host children in insert order.
                DataTable hostTable = new INTERFACE(transaction).FillDataTable("WHERE INTERFACE_PID = " + host + " ORDER BY INTERFACE_ID");
                DataTable relateTable = new INTERFACE(transaction).FillDataTable("WHERE INTERFACE_PID = " + relate);
                DataTable paramsTable = INTERFACE.GetInterfaceDatas(transaction, 2, relateDetail);
                service = WebPageCodeHelper.GetService(transaction, hostTable, paramsTable, "StaffParams", "Staff", "StaffModel", relateTable, "Cert", "CertModel",
                    new List<string> { chart.ToString(), "x" }).ToString().Replace("\r", "");
            }

            Assert.StartsWith("import { tableList, wrapTreeNode } from '@/utils/format';\nimport request from '@/utils/request';\n" +
                              "import type { StaffParams } from './data'; // 引用入参数据对象\nimport type { StaffModel } from './data'; // 引用标准接口数据对象\n" +
                              "import type { CertModel } from './data'; // 引用关联表接口数据对象\n", service);
            Assert.Contains("// 获取列表【员工】\nexport async function getList(params?: any) {\n", service);
            Assert.Contains("    const data = await request(`api/Staff/GetStaffList`, {\n        method: 'POST',\n", service);
            // Parameter names are expected in different cases per function: staffId for getDetail,
            // staffid for delstaff, and StaffId as declared for getSubDetail.
            Assert.Contains("export async function getDetail(staffId: number) {\n    const data = await request(`api/Staff/GetStaffDetail?staffId=${staffId}`, {\n", service);
            Assert.Contains("export async function updatestaff(staff: StaffModel) {\n    return request(`api/Staff/SynchroStaff`, {\n", service);
            Assert.Contains("export async function delstaff(staffid: number) {\n    return request(`api/Staff/DeleteStaff?staffid=${staffid}`, {\n", service);
            Assert.Contains("export async function ImportStaff(params?: StaffParams) {\n    return await request(`api/Staff/ImportStaff`, {\n", service);
            Assert.Contains("    return await request(`api/Staff/ImportStaff`, {\n        method: 'POST',\n        data: params,\n        requestType: 'form',\n    });\n", service);
            Assert.Contains("export async function getSubDetail(StaffId: number, CertType?: string) {\n" +
                            "    const data = await request(`api/Cert/GetCertDetail?StaffId=${StaffId}&CertType=${CertType}`, {\n", service);
            Assert.Contains("// 员工统计\nexport async function GetStaffCount(params?: any) {\n    const data = await request('api/Chart/GetStaffCount', {\n" +
                            "        method: 'GET',\n        params,\n    });\n\n    if (data.Result_Code !== 100) {\n        return {\n", service);
            Assert.EndsWith("    return tableList(data.Result_Data);\n}\n", service);
        }

        [Fact]
        public void BuildDataModel_WritesTypesWithNestedType()
        {
            // Rows with INTERFACEMODEL_PID -1 are types, and the other rows are fields of the type
            // whose id they hold. So rows 2 to 6 belong to StaffModel and row 11 belongs to
            // ItemModel.
            DataTable models = new DataTable();
            models.Columns.Add("INTERFACEMODEL_ID", typeof(int));
            models.Columns.Add("INTERFACEMODEL_PID", typeof(int));
            foreach (string column in new[] { "INTERFACEMODEL_NAME", "INTERFACEMODEL_COMMENT", "INTERFACEMODEL_FORMAT", "INTERFACEMODEL_REQUIRED" })
            {
                models.Columns.Add(column);
            }
            models.Rows.Add(1, -1, "StaffModel", "员工", "", "");
            models.Rows.Add(2, 1, "STAFF_ID", "员工编号", "1", "0");
            models.Rows.Add(3, 1, "STAFF_NAME", "员工姓名", "0", "0");
            // ITEMS has format "5", and its id 4 maps to ItemModel in the nested table, so it is
            // expected as ItemModel[]. EXTRA, with format "4", is expected as any.
            models.Rows.Add(4, 1, "ITEMS", "明细", "5", "1");
            models.Rows.Add(5, 1, "EXTRA", "扩展", "4", "");
            // The field named index is expected to be left out of StaffModel.
            models.Rows.Add(6, 1, "index", "序号", "1", "");
            models.Rows.Add(10, -1, "ItemModel", "明细项", "", "");
            models.Rows.Add(11, 10, "ITEM_NAME", "名称", "0", "");
            DataTable nested = new DataTable();
            nested.Columns.Add("INTERFACEMODEL_ID", typeof(int));
            nested.Columns.Add("INTERFACEMODEL_NAME");
            nested.Rows.Add(4, "ItemModel");

            StringBuilder code = new StringBuilder();
            WebPageCodeHelper.BuildDataModel(code, models, nested);

            // STAFF_ID and STAFF_NAME both carry REQUIRED "0", yet only STAFF_ID gets ?. So the
            // mark is not a plain copy of that value.
            Assert.Equal("// 员工\nexport type StaffModel = {\n    STAFF_ID?: number; // 员工编号\n    STAFF_NAME: string; // 员工姓名\n" +
                         "    ITEMS: ItemModel[]; // 明细\n    EXTRA?: any; // 扩展\n};\n// 明细项\nexport type ItemModel = {\n    ITEM_NAME: string; // 名称\n};\n",
                code.ToString().Replace("\r", ""));
        }

        [Fact]
        public void GetInterfaceWebPageCode_WritesEachSettingUnderItsName()
        {
            DataTable columns = new DataTable();
            columns.Columns.Add("INTERFACEMODEL_NAME");
            columns.Rows.Add("STAFF_NAME");
            WebPageCodeModel model = new WebPageCodeModel
            {
                CodeGuid = "g-1",
                HostInterfaceId = 12,
                ListType = 2,
                treeViewModel = new TreeViewModel { TreeViewWidth = "240", SearchParams = "STAFF_PID" },
                interfaceNameSpaceModel = new InterfaceNameSpaceModel { txtInterfaceName = "StaffList", txtParamsName = "StaffParams", DDLUniqueName = "STAFF_ID" },
                tableLayoutModel = new TableLayoutModel { TableTitle = "员工", ShowExportExcel = true, EveryLineCount = 2 },
                webChartModel = new WebChartModel
                {
                    FChartSession = "fs", SChartSession = "ss", TChartSession = "ts",
                    FChartValue = "fv", FChartText = "ft", FChartTitle = "fti", FChartParams = "fp",
                    SChartValue = "sv", SChartText = "st", SChartTitle = "sti", SChartParams = "sp",
                    TChartValue = "tv", TChartText = "tt", TChartTitle = "tti", TChartParams = "tp",
                },
                dtGVEModel = columns,
            };

            JObject json = JObject.Parse(WebPageCodeHelper.GetInterfaceWebPageCode(model));

            Assert.Equal("g-1", (string)json["CodeGuid"]);
            Assert.Equal(12, (int)json["HostInterfaceId"]);
            // InterfaceType is never set, and its key is expected to be present with a JSON null
            // value.
            Assert.Equal(JTokenType.Null, json["InterfaceType"].Type);
            Assert.Equal("240", (string)json["treeViewModel"]["TreeViewWidth"]);
            Assert.Equal("StaffList", (string)json["interfaceNameSpaceModel"]["txtInterfaceName"]);
            Assert.Equal("StaffParams", (string)json["interfaceNameSpaceModel"]["txtParamsName"]);
            Assert.True((bool)json["tableLayoutModel"]["ShowExportExcel"]);
            // The indexer returns C# null only for a missing key, so searchControlModel is
            // expected to be absent rather than written as null.
            Assert.Null(json["searchControlModel"]);
            JObject charts = (JObject)json["webChartModel"];
            // Fifteen is the three session settings plus value, text, title and params for each of
            // three charts. Reflection then compares each one with the model.
            Assert.Equal(15, charts.Count);
            foreach (JProperty chartSetting in charts.Properties())
            {
                Assert.Equal(typeof(WebChartModel).GetProperty(chartSetting.Name).GetValue(model.webChartModel), (string)chartSetting.Value);
            }
            // dtGVEModel is expected as a string holding the table JSON, so a second
            // deserialization is needed to rebuild the DataTable.
            Assert.Equal("STAFF_NAME", JsonConvert.DeserializeObject<DataTable>((string)json["dtGVEModel"]).Rows[0][0]);
        }
    }
}
