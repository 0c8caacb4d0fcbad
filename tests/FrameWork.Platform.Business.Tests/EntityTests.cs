/*
 * Tests the business entities against the database. Each test inserts its rows through Db.Insert,
 * feeding returned ids into child rows. It then runs the entity method under test on the same
 * transaction and reads the outcome back with GetCount, FillCollection or FillDataTable in that
 * transaction. The RecordDataChange and SaveModelToOracle tests build their input tables in memory
 * before opening the transaction. ModifyChartConfigList works purely on lists and touches no
 * database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using Newtonsoft.Json.Linq;
using SuperMap.RealEstate.CoreFrameWork;
using SuperMap.RealEstate.FrameWork.Platform.Business;
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using SuperMap.RealEstate.ServiceModel;
using SuperMap.RealEstate.Web.UI.WebControls;
using Xunit;

namespace FrameWork.Platform.Business.Tests
{
    /// <summary>
    /// 业务实体：删除、下级、变更记录、接口数据、绑定（每个测试在回滚的事务中运行）
    /// </summary>
    public class EntityTests
    {
        [Fact]
        public void InterfaceDelete_RemovesParamsAndResponses()
        {
            using (Transaction transaction = new Transaction())
            {
                // A second interface with its own param and response rows shows that Delete
                // removes children only for the given INTERFACE_ID and leaves other interfaces'
                // children alone.
                int id = Db.Insert(transaction, "INTERFACE", "INTERFACE_NAME", "'a'");
                int other = Db.Insert(transaction, "INTERFACE", "INTERFACE_NAME", "'b'");
                foreach (int i in new[] { id, other })
                {
                    Db.Insert(transaction, "INTERFACEPARAMS", "INTERFACE_ID", i.ToString());
                    Db.Insert(transaction, "INTERFACERESPONSE", "INTERFACE_ID", i.ToString());
                }

                new INTERFACE(transaction).Delete(id);

                Assert.Equal(0, new INTERFACE(transaction).GetCount("WHERE INTERFACE_ID = " + id));
                Assert.Equal(0, new INTERFACEPARAMS(transaction).GetCount("WHERE INTERFACE_ID = " + id));
                Assert.Equal(0, new INTERFACERESPONSE(transaction).GetCount("WHERE INTERFACE_ID = " + id));
                // The untouched interface still has exactly its one params row.
                Assert.Equal(1, new INTERFACEPARAMS(transaction).GetCount("WHERE INTERFACE_ID = " + other));
            }
        }

        [Fact]
        public void ChartAndChartConfigDelete_RefuseWhileChildrenExist()
        {
            using (Transaction transaction = new Transaction())
            {
                // Builds two trees. Chart: parent at root (PID -1) with child under it. Config,
                // attached to the child chart: a root config plus one config nested under it.
                int parent = Db.Insert(transaction, "CHART", "CHART_PID", "-1");
                int child = Db.Insert(transaction, "CHART", "CHART_PID", parent.ToString());
                int config = Db.Insert(transaction, "CHARTCONFIG", "CHART_ID, CHARTCONFIG_PID", child + ", -1");
                Db.Insert(transaction, "CHARTCONFIG", "CHART_ID, CHARTCONFIG_PID", child + ", " + config);

                // xUnit's Assert.Throws matches the exact type, so Delete must raise a plain
                // Exception with this exact text while children exist.
                Exception refused = Assert.Throws<Exception>(() => new CHART(transaction).Delete(parent));
                Assert.Equal("存在子级图表，无法删除！", refused.Message);
                refused = Assert.Throws<Exception>(() => new CHARTCONFIG(transaction).Delete(config));
                Assert.Equal("存在子级图表参数配置，无法删除！", refused.Message);
                // Both configs still exist, so the refused delete changed nothing.
                Assert.Equal(2, new CHARTCONFIG(transaction).GetCount("WHERE CHART_ID = " + child));

                // Deleting the leaf chart removes all its configs, including the nested one, even
                // though that config delete alone was refused above.
                new CHART(transaction).Delete(child);
                Assert.Equal(0, new CHARTCONFIG(transaction).GetCount("WHERE CHART_ID = " + child));
                // Once its only child is gone, the parent chart deletes normally.
                new CHART(transaction).Delete(parent);
                Assert.Equal(0, new CHART(transaction).GetCount("WHERE CHART_ID IN (" + parent + ", " + child + ")"));

                // A config with no children is deleted without a refusal.
                int leaf = Db.Insert(transaction, "CHARTCONFIG", "CHARTCONFIG_PID", "-1");
                new CHARTCONFIG(transaction).Delete(leaf);
                Assert.Equal(0, new CHARTCONFIG(transaction).GetCount("WHERE CHARTCONFIG_ID = " + leaf));
            }
        }

        [Fact]
        public void ChartGetSubChart_CollectsDescendantIds()
        {
            using (Transaction transaction = new Transaction())
            {
                // Tree: root → child → grandChild, plus hidden directly under root with
                // CHART_STATE 0 instead of 1.
                int root = Db.Insert(transaction, "CHART", "CHART_PID, CHART_STATE", "-1, 1");
                int child = Db.Insert(transaction, "CHART", "CHART_PID, CHART_STATE", root + ", 1");
                int grandChild = Db.Insert(transaction, "CHART", "CHART_PID, CHART_STATE", child + ", 1");
                int hidden = Db.Insert(transaction, "CHART", "CHART_PID, CHART_STATE", root + ", 0");

                // GetSubChart appends comma-separated ids to the ref string. The root itself is
                // not included, so ids must start empty.
                string ids = "";
                new CHART(transaction).GetSubChart(ref ids, root.ToString());
                // Sorting both sides makes the check order-free. This call includes the state-0
                // chart.
                Assert.Equal(new[] { child, grandChild, hidden }.OrderBy(i => i), ids.Split(',').Select(int.Parse).OrderBy(i => i));

                ids = "";
                // With "" and "1" as extra arguments, hidden is dropped. The exact string also
                // fixes the order: child before grandChild.
                new CHART(transaction).GetSubChart(ref ids, root.ToString(), "", "1");
                Assert.Equal(child + "," + grandChild, ids);
            }
        }

        [Fact]
        public void RecordDataChange_StoresAddedRemovedAndChangedRecords()
        {
            // ori and cur are matched on ID. 1 is only in ori, 3 is only in cur, 2 has new NAME
            // and AMOUNT, and 4 differs only as the text "40" versus "40.0".
            DataTable ori = new DataTable();
            ori.Columns.Add("ID", typeof(int));
            ori.Columns.Add("NAME");
            ori.Columns.Add("AMOUNT");
            DataTable cur = ori.Clone();
            ori.Rows.Add(1, "甲", "10");
            ori.Rows.Add(2, "乙", "20");
            ori.Rows.Add(4, "丁", "40");
            cur.Rows.Add(2, "乙二", "25");
            cur.Rows.Add(3, "丙", "30");
            cur.Rows.Add(4, "丁", "40.0");
            // Column metadata gives AMOUNT the label 金额 and type number. NAME has no row here, so
            // its raw name appears in the change text.
            DataTable columns = new DataTable();
            columns.Columns.Add("COLUMN_NAME");
            columns.Columns.Add("COMMENTS");
            columns.Columns.Add("DATA_TYPE");
            columns.Rows.Add("AMOUNT", "金额", "number");

            using (Transaction transaction = new Transaction())
            {
                // The arguments after the table name fill OWNER_NAME ("SHOP") and STAFF_ID (7).
                // The last argument names ID as the key used to pair rows.
                DATACHANGE.RecordDataChange(transaction, "T_ORDER_TEST", "SHOP", 7, "张三", ori, cur, columns, new[] { "ID" });

                List<DATACHANGE> changes = new DATACHANGE(transaction).FillCollection("WHERE TABLE_NAME = 'T_ORDER_TEST' ORDER BY TABLE_ID");
                // Exactly three records, ordered by TABLE_ID. ID 4 gets none, so the number-typed
                // AMOUNT values "40" and "40.0" count as equal.
                Assert.Equal(new int?[] { 1, 2, 3 }, changes.Select(c => c.TABLE_ID));
                Assert.Equal("删除数据", changes[0].OPERATE_DESC);
                // Changed columns are listed in column order. AMOUNT uses its metadata label 金额,
                // and NAME stays raw.
                Assert.Equal("变更数据：NAME从乙变为乙二，金额从20变为25", changes[1].OPERATE_DESC);
                Assert.Equal("新增数据", changes[2].OPERATE_DESC);
                Assert.All(changes, c => Assert.Equal("SHOP", c.OWNER_NAME));
                Assert.All(changes, c => Assert.Equal(7, c.STAFF_ID));
                Assert.All(changes, c => Assert.NotNull(c.OPERATE_DATE));
            }
        }

        [Fact]
        public void GetInterfaceDatas_ReturnsRowsForEachDataType_AndClassName()
        {
            using (Transaction transaction = new Transaction())
            {
                // Parent interface (type 0, route api/Order) and child interface id under it.
                // modelIn (field KEY) is linked as id's param model. modelOut's field ITEMS points
                // through INTERFACEMODEL_USEDID to ItemModel (field ITEM_NAME), and modelOut is
                // linked as the response model. OtherModel is linked to nothing.
                int parent = Db.Insert(transaction, "INTERFACE", "INTERFACE_NAME, INTERFACE_ROUTE, INTERFACE_TYPE", "'订单', 'api/Order', 0");
                int id = Db.Insert(transaction, "INTERFACE", "INTERFACE_PID, INTERFACE_NAME, INTERFACE_ROUTE, INTERFACE_TYPE", parent + ", '获取列表', 'api/Order/GetOrderList', 1");
                int modelIn = Db.Insert(transaction, "INTERFACEMODEL", "INTERFACEMODEL_PID, INTERFACEMODEL_NAME", "-1, 'SearchModel'");
                int modelInField = Db.Insert(transaction, "INTERFACEMODEL", "INTERFACEMODEL_PID, INTERFACEMODEL_NAME", modelIn + ", 'KEY'");
                int used = Db.Insert(transaction, "INTERFACEMODEL", "INTERFACEMODEL_PID, INTERFACEMODEL_NAME", "-1, 'ItemModel'");
                int usedField = Db.Insert(transaction, "INTERFACEMODEL", "INTERFACEMODEL_PID, INTERFACEMODEL_NAME", used + ", 'ITEM_NAME'");
                int modelOut = Db.Insert(transaction, "INTERFACEMODEL", "INTERFACEMODEL_PID, INTERFACEMODEL_NAME", "-1, 'OrderModel'");
                int modelOutField = Db.Insert(transaction, "INTERFACEMODEL", "INTERFACEMODEL_PID, INTERFACEMODEL_NAME, INTERFACEMODEL_USEDID", modelOut + ", 'ITEMS', " + used);
                int unrelated = Db.Insert(transaction, "INTERFACEMODEL", "INTERFACEMODEL_PID, INTERFACEMODEL_NAME", "-1, 'OtherModel'");
                int param = Db.Insert(transaction, "INTERFACEPARAMS", "INTERFACE_ID, INTERFACEMODEL_ID", id + ", " + modelIn);
                int response = Db.Insert(transaction, "INTERFACERESPONSE", "INTERFACE_ID, INTERFACEMODEL_ID", id + ", " + modelOut);

                // Maps a data type to the key column of its result: 0 → interfaces, 2 → params, 3
                // → responses, anything else → model rows. Ids are sorted so row order does not
                // matter.
                Func<int, IEnumerable<int>> ids = dataType => INTERFACE.GetInterfaceDatas(transaction, dataType, id).Rows.Cast<DataRow>()
                    .Select(r => Convert.ToInt32(r[dataType == 0 ? "INTERFACE_ID" : dataType == 2 ? "INTERFACEPARAMS_ID" : dataType == 3 ? "INTERFACERESPONSE_ID" : "INTERFACEMODEL_ID"])).OrderBy(i => i);
                Assert.Equal(new[] { id }, ids(0));
                // Type 1 returns every model reachable from the interface with its fields. This
                // includes ItemModel, reached only through USEDID, but not the unlinked
                // OtherModel.
                Assert.Equal(new[] { modelIn, modelInField, used, usedField, modelOut, modelOutField }, ids(1));
                Assert.DoesNotContain(unrelated, ids(1));
                Assert.Equal(new[] { param }, ids(2));
                Assert.Equal(new[] { response }, ids(3));
                // Type 4 is the param side only. Type 5 is the response side, including the
                // USEDID-referenced model.
                Assert.Equal(new[] { modelIn, modelInField }, ids(4));
                Assert.Equal(new[] { used, usedField, modelOut, modelOutField }, ids(5));
                // The parent has no params, yet the empty result still carries the model columns,
                // so callers can work with its schema.
                DataTable none = INTERFACE.GetInterfaceDatas(transaction, 4, parent);
                Assert.Equal(0, none.Rows.Count);
                Assert.True(none.Columns.Contains("INTERFACEMODEL_NAME"));

                // "api/Order/GetOrderList" yields "Order", the parent's route "api/Order" comes
                // back as "api/Order", and a missing id "0" gives "".
                Assert.Equal("Order", INTERFACE.GetInterfaceClassName(transaction, id.ToString()));
                Assert.Equal("api/Order", INTERFACE.GetInterfaceClassName(transaction, parent.ToString()));
                Assert.Equal("", INTERFACE.GetInterfaceClassName(transaction, "0"));
            }
        }

        [Fact]
        public void SaveModelToOracle_StoresModelRows()
        {
            // Input rows use the UI column names. AMOUNT is summed (DataSummary 1) and renamed
            // TotalAmount. CREATE_DATE has a date format and an advanced-config extra. ID has
            // DataSummary 2. STATE carries an enum field.
            DataTable models = new DataTable();
            foreach (string column in new[] { "INTERFACEMODEL_NAME", "INTERFACEMODEL_COMMENT", "DateFormat", "INTERFACEMODEL_FORMAT", "ColumnResponseRename", "DataSummary", "DATE_FIELD", "ENUM_FIELD" })
            {
                models.Columns.Add(column);
            }
            models.Rows.Add("AMOUNT", "金额(元)", "", "3", "TotalAmount", "1", "", "X");
            models.Rows.Add("CREATE_DATE", "创建日期", "yyyy-MM-dd", "5", "CREATE_DATE", "0", "1", "");
            models.Rows.Add("ID", "编号（主键）", "", "2", "ID", "2", "", "");
            models.Rows.Add("STATE", "状态", "", "2", "STATE", "0", "", "STATE_ENUM");
            JObject advancedConfig = JObject.Parse("{ 'CREATE_DATE': [ { 'ResponseRename': 'CREATE_DATE_TEXT', 'ResponseComments': '创建日期文本' } ] }");

            using (Transaction transaction = new Transaction())
            {
                int pid = Db.Insert(transaction, "INTERFACEMODEL", "INTERFACEMODEL_PID, INTERFACEMODEL_NAME", "-1, 'OrderModel'");

                // pid is the parent model the new field rows are stored under.
                INTERFACE.SaveModelToOracle(transaction, models.Select(), pid, advancedConfig);

                DataRow[] rows = new INTERFACEMODEL(transaction).FillDataTable("WHERE INTERFACEMODEL_PID = " + pid + " ORDER BY INTERFACEMODEL_ID").Select();
                // Names follow ColumnResponseRename, and the advanced-config entry is inserted
                // right after CREATE_DATE as CREATE_DATE_TEXT.
                Assert.Equal(new[] { "TotalAmount", "CREATE_DATE", "CREATE_DATE_TEXT", "ID", "STATE" }, rows.Select(r => r["INTERFACEMODEL_NAME"].ToString()));
                // Summary fields lose their bracketed note and gain a suffix. "金额(元)" with
                // DataSummary 1 becomes "金额合计值", and "编号（主键）" with DataSummary 2 becomes "编号总数量".
                Assert.Equal(new[] { "金额合计值", "创建日期", "创建日期文本", "编号总数量", "状态" }, rows.Select(r => r["INTERFACEMODEL_COMMENT"].ToString()));
                // CREATE_DATE's input format 5 is stored as 0, its extra text row as 1, and the
                // other rows keep 3, 2 and 2.
                Assert.Equal(new[] { "3", "0", "1", "2", "2" }, rows.Select(r => r["INTERFACEMODEL_FORMAT"].ToString()));
                Assert.Equal("1", rows[1]["DATE_FIELD"].ToString());
                // The summed AMOUNT row stores no enum field although its input had "X". STATE
                // keeps STATE_ENUM.
                Assert.Equal(DBNull.Value, rows[0]["ENUM_FIELD"]);
                Assert.Equal("STATE_ENUM", rows[4]["ENUM_FIELD"].ToString());
            }
        }

        [Fact]
        public void ModifyChartConfigList_AddsMissingParents()
        {
            // Stored tree: legend (id 1, root) with children position (2) and layout (3).
            List<CHARTCONFIG> stored = new List<CHARTCONFIG>
            {
                new CHARTCONFIG { CHARTCONFIG_ID = 1, CHARTCONFIG_PID = -1, CHARTCONFIG_NAME = "图例", CHARTCONFIG_VALUE = "legend", CHARTCONFIG_ARRAY = 0, CHARTCONFIG_INDEX = 3 },
                new CHARTCONFIG { CHARTCONFIG_ID = 2, CHARTCONFIG_PID = 1, CHARTCONFIG_NAME = "位置", CHARTCONFIG_VALUE = "position" },
                new CHARTCONFIG { CHARTCONFIG_ID = 3, CHARTCONFIG_PID = 1, CHARTCONFIG_NAME = "布局", CHARTCONFIG_VALUE = "layout" },
            };
            // The settings name children 2 and 3 under parent 1 but omit 1 itself. Root 9 needs no
            // parent.
            List<CHARTCONFIGModel> settings = new List<CHARTCONFIGModel>
            {
                new CHARTCONFIGModel { CHARTCONFIG_ID = 2, CHARTCONFIG_PID = 1, CHARTCONFIG_VALUE = "position", CHARTCONFIG_SUBVALUE = "'top'" },
                new CHARTCONFIGModel { CHARTCONFIG_ID = 3, CHARTCONFIG_PID = 1, CHARTCONFIG_VALUE = "layout", CHARTCONFIG_SUBVALUE = "'horizontal'" },
                new CHARTCONFIGModel { CHARTCONFIG_ID = 9, CHARTCONFIG_PID = -1, CHARTCONFIG_VALUE = "xField" },
            };

            // ModifyChartConfigList changes settings in place.
            CHARTCONFIG.ModifyChartConfigList(stored, settings);

            CHARTCONFIGModel parent = settings.Single(o => o.CHARTCONFIG_ID == 1);
            // Exactly one entry is added. Parent 1 appears once despite two children, and root 9
            // adds nothing.
            Assert.Equal(4, settings.Count);
            // The added parent copies its value, name, PID, array flag and index from the stored
            // CHARTCONFIG row.
            Assert.Equal("legend", parent.CHARTCONFIG_VALUE);
            Assert.Equal("图例", parent.CHARTCONFIG_NAME);
            Assert.Equal(-1, parent.CHARTCONFIG_PID);
            Assert.Equal((short)0, parent.CHARTCONFIG_ARRAY);
            Assert.Equal(3, parent.CHARTCONFIG_INDEX);
        }
    }
}
