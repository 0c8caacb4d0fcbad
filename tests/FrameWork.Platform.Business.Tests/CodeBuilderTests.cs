/*
 * Checks that page control values are saved into CODEBUILDER rows and read back onto controls.
 * Page builds a control tree shaped like a page: a nested panel, list controls, a checkbox, a
 * radio list and a grid bound to two data rows, each row with template controls. SaveCodeBuilder
 * writes a root row (guid, file path, title), one child row per control whose type is in SaveTypes
 * and whose id is not in the skip list, JSON children for each grid row, and optional session
 * entries. ReadCodeBuilder restores them onto a fresh tree and into a session dictionary. All work
 * runs in a Transaction.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json.Linq;
using SuperMap.RealEstate.FrameWork.Platform.Business;
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using SuperMap.RealEstate.ServiceModel;
using SuperMap.RealEstate.Web.UI.WebControls;
using Xunit;

namespace FrameWork.Platform.Business.Tests
{
    /// <summary>
    /// 编码器：保存与读取页面控件值（控件由测试按页面方式创建）
    /// </summary>
    public class CodeBuilderTests
    {
        /// <summary>
        /// Type names of the controls that get saved. txtSkip is a TextBoxEx, so it is left out
        /// only when its id is in the skip list.
        /// </summary>
        private static readonly List<string> SaveTypes = new List<string> { "DropDownListEx", "TextBoxEx", "CheckBoxList", "GridViewEx", "CheckBox", "RadioButtonList" };

        /// <summary>
        /// Every grid row gets these three controls. They are saved under the JSON keys ShowList,
        /// ColumnWidth and OrderByType, as the assertion on row 32 shows.
        /// </summary>
        private class RowTemplate : ITemplate
        {
            public void InstantiateIn(Control container)
            {
                container.Controls.Add(new CheckBox { ID = "CBShowColum" });
                container.Controls.Add(new TextBoxEx { ID = "ColumnWidth" });
                container.Controls.Add(new DropDownListEx { ID = "OrderByList" });
            }
        }

        /// <summary>
        /// 页面：下拉框、文本框、复选框列表、复选框、单选列表与绑定了数据的表格
        /// </summary>
        private static Panel Page(out DropDownListEx type, out TextBoxEx name, out CheckBoxList options, out GridViewEx grid)
        {
            Panel page = new Panel();
            // The inner panel holds txtName and txtSkip, so saving must walk into containers.
            // Because inner is added to the page first, its controls come first in the stored
            // order checked for format 8.
            Panel inner = new Panel();
            page.Controls.Add(inner);
            type = new DropDownListEx { ID = "ddlType" };
            name = new TextBoxEx { ID = "txtName" };
            options = new CheckBoxList { ID = "cblOptions" };
            options.Items.Add(new ListItem("甲", "a"));
            options.Items.Add(new ListItem("乙", "b"));
            options.Items.Add(new ListItem("丙", "c"));
            RadioButtonList mode = new RadioButtonList { ID = "rblMode" };
            mode.Items.Add(new ListItem("一", "1"));
            mode.Items.Add(new ListItem("二", "2"));
            // Selecting index 1 makes the saved value "2".
            mode.SelectedIndex = 1;
            // DataKeyNames makes each grid row's stored child use the row's INTERFACEMODEL_ID (31
            // or 32) as its CONTROL_ID.
            grid = new GridViewEx { ID = "gvModel", AutoGenerateColumns = false, DataKeyNames = new[] { "INTERFACEMODEL_ID" } };
            grid.Columns.Add(new TemplateField { ItemTemplate = new RowTemplate() });
            DataTable models = new DataTable();
            models.Columns.Add("INTERFACEMODEL_ID", typeof(int));
            models.Rows.Add(31);
            models.Rows.Add(32);
            grid.DataSource = models;
            // Binding creates the grid rows, so the tests can reach their template controls
            // through grid.Rows before saving.
            grid.DataBind();
            page.Controls.Add(type);
            inner.Controls.Add(name);
            inner.Controls.Add(new TextBoxEx { ID = "txtSkip", Text = "不保存" });
            page.Controls.Add(options);
            page.Controls.Add(new CheckBox { ID = "chkShow", Checked = true });
            page.Controls.Add(mode);
            page.Controls.Add(grid);
            return page;
        }

        /// <summary>
        /// Three kinds of session value. A plain object is stored as one row per property, and list
        /// properties get one row per item. A DataTable gets one JSON row per data row. A JObject
        /// gets one row per property, with arrays split into one row per element under the property
        /// name.
        /// </summary>
        private static Dictionary<string, object> Sessions()
        {
            DataTable table = new DataTable();
            table.Columns.Add("NAME");
            table.Rows.Add("甲");
            table.Rows.Add("乙");
            return new Dictionary<string, object>
            {
                { "FChartSession", ChartCodeTests.Setting("5") },
                { "dtTable", table },
                { "Config", JObject.Parse("{ 'Title': '员工', 'Items': [ { 'n': 1 }, { 'n': 2 } ] }") },
            };
        }

        [Fact]
        public void SaveCodeBuilder_StoresRootControlsAndSessions()
        {
            using (Transaction transaction = new Transaction())
            {
                DropDownListEx type;
                TextBoxEx name;
                CheckBoxList options;
                GridViewEx grid;
                Panel page = Page(out type, out name, out options, out grid);
                // The dropdown's value is stored unchanged as "1,2".
                type.SelectedValue = "1,2";
                name.Text = "员工";
                // Checking the first and third items makes the stored list value the comma-joined
                // "a,c".
                options.Items[0].Selected = true;
                options.Items[2].Selected = true;
                ((CheckBox)grid.Rows[1].FindControl("CBShowColum")).Checked = true;
                ((TextBoxEx)grid.Rows[1].FindControl("ColumnWidth")).Text = "120";
                ((DropDownListEx)grid.Rows[1].FindControl("OrderByList")).SelectedValue = "2";

                // The arguments are folder, file name, title, format 7, interface id 12, the saved
                // types and the skip list. The call returns the root row's guid.
                string guid = CommonHelper.SaveCodeBuilder(transaction, page.Controls, "/src/pages/", "index.tsx", "员工页面", 7, 12, SaveTypes, new List<string> { "txtSkip" });
                // The same folder, file, format and interface reuse the existing root. The guid
                // stays the same, only one root row remains, and its title becomes "员工页面2".
                string again = CommonHelper.SaveCodeBuilder(transaction, page.Controls, "/src/pages/", "index.tsx", "员工页面2", 7, 12, SaveTypes, new List<string> { "txtSkip" }, Sessions());

                Assert.Equal(guid, again);
                DataTable rows = new CODEBUILDER(transaction).FillDataTable("WHERE INTERFACE_ID = 12 AND CODEBUILDER_FORMAT = 7 ORDER BY CODEBUILDER_ID");
                DataRow root = rows.Select("CODEBUILDER_PID = -1").Single();
                Assert.Equal(guid, root["CODEBUILDER_GUID"]);
                Assert.Equal("/src/pages/index.tsx", root["FILE_PATH"]);
                Assert.Equal("员工页面2", root["CONTROL_VALUE"]);
                // Session rows share the root as parent, so they are filtered out here. A checked
                // checkbox is stored as "1", and the grid's own row holds an empty value because
                // its data sits in child rows.
                Dictionary<string, string> controls = rows.Select("CODEBUILDER_PID = " + root["CODEBUILDER_ID"] + " AND CONTROL_ID <> 'Session'")
                    .ToDictionary(r => r["CONTROL_ID"].ToString(), r => r["CONTROL_VALUE"].ToString());
                Assert.Equal(new Dictionary<string, string> { { "ddlType", "1,2" }, { "txtName", "员工" }, { "cblOptions", "a,c" }, { "chkShow", "1" }, { "rblMode", "2" }, { "gvModel", "" } }, controls);
                DataRow gridRow = rows.Select("CONTROL_ID = 'gvModel'").Single();
                DataRow[] gridValues = rows.Select("CODEBUILDER_PID = " + gridRow["CODEBUILDER_ID"], "CONTROL_ID");
                Assert.Equal(new[] { "31", "32" }, gridValues.Select(r => r["CONTROL_ID"].ToString()));
                // Index 1 is row 32 after sorting by CONTROL_ID, the row whose checkbox, width and
                // order were set above.
                Assert.Equal("{\"ShowList\":\"1\",\"ColumnWidth\":\"120\",\"OrderByType\":\"2\"}", gridValues[1]["CONTROL_VALUE"]);

                // Each session row has CONTROL_ID 'Session' and the dictionary key as its value,
                // and they are stored in the dictionary's order.
                DataRow[] sessions = rows.Select("CONTROL_ID = 'Session'", "CODEBUILDER_ID");
                Assert.Equal(new[] { "FChartSession", "dtTable", "Config" }, sessions.Select(r => r["CONTROL_VALUE"].ToString()));
                string chartSession = "CODEBUILDER_PID = " + sessions[0]["CODEBUILDER_ID"];
                Assert.Equal("5", rows.Select(chartSession + " AND CONTROL_ID = 'InterfaceId'").Single()["CONTROL_VALUE"]);
                Assert.Equal(2, rows.Select(chartSession + " AND CONTROL_ID = 'ParamsDataList'").Length);
                // Eight rows, one for each of the setting's eight configuration entries.
                Assert.Equal(8, rows.Select(chartSession + " AND CONTROL_ID = 'ChartConfigList'").Length);
                Assert.Equal(new[] { "{\"NAME\":\"甲\"}", "{\"NAME\":\"乙\"}" }, rows.Select("CODEBUILDER_PID = " + sessions[1]["CODEBUILDER_ID"], "CODEBUILDER_ID").Select(r => r["CONTROL_VALUE"].ToString()));
                // Title is stored as one row, and the two-element Items array as two rows that
                // both carry the name Items.
                Assert.Equal(new[] { "Title|员工", "Items|{\"n\":1}", "Items|{\"n\":2}" }, rows.Select("CODEBUILDER_PID = " + sessions[2]["CODEBUILDER_ID"], "CODEBUILDER_ID").Select(r => r["CONTROL_ID"] + "|" + r["CONTROL_VALUE"]));

                // This overload takes an existing root row instead of folder, file and title and
                // returns that row's guid. Format 8 keeps these rows apart from the format 7 rows
                // above.
                CODEBUILDER other = CODEBUILDER.InsertData(transaction, -1, 8, "chart.tsx", "/src/", 12, null, "", "图表");
                Assert.Equal(other.CODEBUILDER_GUID, CommonHelper.SaveCodeBuilder(other, page.Controls, SaveTypes, new List<string>(), new Dictionary<string, object> { { "dtTable", new DataTable() } }));
                // With an empty skip list txtSkip is saved. An empty DataTable still adds its
                // Session row, with no children.
                Assert.Equal(new[] { "txtName", "txtSkip", "ddlType", "cblOptions", "chkShow", "rblMode", "gvModel", "31", "32", "Session" },
                    new CODEBUILDER(transaction).FillDataTable("WHERE CODEBUILDER_FORMAT = 8 AND CODEBUILDER_PID <> -1 ORDER BY CODEBUILDER_ID").Select().Select(r => r["CONTROL_ID"].ToString()));
            }
        }

        [Fact]
        public void ReadCodeBuilder_RestoresControlsAndSessions()
        {
            using (Transaction transaction = new Transaction())
            {
                DropDownListEx type;
                TextBoxEx name;
                CheckBoxList options;
                GridViewEx grid;
                Panel page = Page(out type, out name, out options, out grid);
                type.SelectedValue = "3";
                name.Text = "订单";
                options.Items[1].Selected = true;
                ((TextBoxEx)grid.Rows[0].FindControl("ColumnWidth")).Text = "80";
                ((CheckBox)grid.Rows[0].FindControl("CBShowColum")).Checked = true;
                // Saves under format 9 and interface 13. Reading below must pass the same format.
                string guid = CommonHelper.SaveCodeBuilder(transaction, page.Controls, "/src/", "list.tsx", "订单页面", 9, 13, SaveTypes, new List<string>(), Sessions());
                CODEBUILDER root = new CODEBUILDER(transaction).FillCollection("WHERE CODEBUILDER_GUID = :guid", new Dictionary<string, object> { { ":guid", guid } }).Single();

                // A newly built tree, so every value asserted below can only come from the stored
                // rows.
                Panel fresh = Page(out type, out name, out options, out grid);
                CommonHelper.ReadCodeBuilder(transaction, fresh.Controls, root.KeyID, 9);
                Assert.Equal("3", type.SelectedValue);
                Assert.Equal("订单", name.Text);
                // Only item "b" was selected when saving, so only it is selected after reading.
                Assert.Equal(new[] { false, true, false }, options.Items.Cast<ListItem>().Select(i => i.Selected));
                Assert.Equal("80", ((TextBoxEx)grid.Rows[0].FindControl("ColumnWidth")).Text);
                Assert.True(((CheckBox)grid.Rows[0].FindControl("CBShowColum")).Checked);
                // Row 1's checkbox was saved unchecked and stays unchecked.
                Assert.False(((CheckBox)grid.Rows[1].FindControl("CBShowColum")).Checked);

                Dictionary<string, object> sessions = new Dictionary<string, object>();
                // Passing a dictionary also restores sessions, and they come back as JSON tokens:
                // objects as JObject and the DataTable as a JArray of row objects.
                CommonHelper.ReadCodeBuilder(transaction, new Panel().Controls, root.KeyID, 9, sessions);
                JObject chart = (JObject)sessions["FChartSession"];
                Assert.Equal("5", (string)chart["InterfaceId"]);
                Assert.Equal("StartDate", (string)chart["ParamsDataList"][0]["ChartParams"]);
                Assert.Equal(8, ((JArray)chart["ChartConfigList"]).Count);
                Assert.Equal(new[] { "甲", "乙" }, ((JArray)sessions["dtTable"]).Select(t => (string)t["NAME"]));
                Assert.Equal(new[] { 1, 2 }, ((JArray)((JObject)sessions["Config"])["Items"]).Select(t => (int)t["n"]));
                Assert.Equal("员工", (string)((JObject)sessions["Config"])["Title"]);

                // A root id that is not a plain number is refused with ArgumentException.
                Assert.Throws<System.ArgumentException>(() => CommonHelper.ReadCodeBuilder(transaction, fresh.Controls, "1 OR 1=1", 9));
            }
        }
    }
}
