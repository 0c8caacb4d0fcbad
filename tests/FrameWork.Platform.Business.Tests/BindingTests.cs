/*
 * Checks how the business entities fill dropdown item lists and tree node collections from rows
 * inserted inside one transaction that is never committed. Interfaces seeds an INTERFACE_TYPE
 * field explanation with one enum value and three INTERFACE rows, and both tests start from it.
 * The other rows are inserted inline, just before the binding call that reads them. Describe
 * flattens items into one string, so a single assertion covers order, depth, text and value. Link
 * checks either rebuild the expected text with ToEncrypt or decode a query value with ToDecrypt.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using SuperMap.RealEstate.CoreFrameWork;
using SuperMap.RealEstate.FrameWork.Platform.Business;
using SuperMap.RealEstate.ServiceModel;
using SuperMap.RealEstate.Web.UI.WebControls;
using Xunit;

namespace FrameWork.Platform.Business.Tests
{
    /// <summary>
    /// 下拉框与树的绑定（每个测试在回滚的事务中运行）
    /// </summary>
    public class BindingTests
    {
        /// <summary>
        /// Each item becomes "Level:Text=Value", joined by "|"; for example, a level-1 item 导出 with
        /// value 42 gives "1:导出=42". Enabled is left out, so it is asserted separately.
        /// </summary>
        private static string Describe(IEnumerable<ListItemEx> items)
        {
            return string.Join("|", items.Select(i => i.Level + ":" + i.Text + "=" + i.Value));
        }

        /// <summary>
        /// Returns the FIELDEXPLAIN id and hands back the new INTERFACE ids. user is top level,
        /// list is its child, and export is top level under controller Tool. Only controller User
        /// gets an enum row (用户管理), so the assertions expect Tool's group to show the bare
        /// controller name.
        /// </summary>
        private static int Interfaces(Transaction transaction, out int user, out int list, out int export)
        {
            int explain = Db.Insert(transaction, "FIELDEXPLAIN", "FIELD_NAME", "'INTERFACE_TYPE'");
            Db.Insert(transaction, "FIELDENUM", "FIELDEXPLAIN_ID, FIELDENUM_VALUE, FIELDENUM_NAME", explain + ", 'User', '用户管理'");
            // A parent id of -1 marks a root row; the tests also pass "-1" as the root to the
            // binding calls.
            user = Db.Insert(transaction, "INTERFACE", "INTERFACE_PID, INTERFACE_NAME, INTERFACE_ROUTE, INTERFACE_CONTROLLER, INTERFACE_TYPE, STANDARD_TYPE",
                "-1, '用户', 'api/User', 'User', 0, 1");
            list = Db.Insert(transaction, "INTERFACE", "INTERFACE_PID, INTERFACE_NAME, INTERFACE_ROUTE, INTERFACE_CONTROLLER, INTERFACE_TYPE, STANDARD_TYPE",
                user + ", '获取列表【分页】', 'api/User/GetUserList', 'User', 1, 1");
            export = Db.Insert(transaction, "INTERFACE", "INTERFACE_PID, INTERFACE_NAME, INTERFACE_ROUTE, INTERFACE_CONTROLLER, INTERFACE_TYPE, STANDARD_TYPE",
                "-1, '导出', 'api/Tool/Export', 'Tool', 2, 0");
            return explain;
        }

        [Fact]
        public void BindingDropdownlists_FillListItems()
        {
            // Commit is never called, so disposing the transaction discards every inserted row.
            using (Transaction transaction = new Transaction())
            {
                int user, list, export;
                Interfaces(transaction, out user, out list, out export);
                List<ListItemEx> items = new List<ListItemEx>();
                new INTERFACE(transaction).BindingDropdownlist(items, false);
                // Each controller is expected as a level-0 header whose value is the controller
                // name. The list interface is expected twice with the same id: at level 2 under
                // user, with the 【分页】 suffix gone, and again at level 1 with its full name.
                Assert.Equal("0:Tool=Tool|1:导出=" + export + "|0:用户管理=User|1:用户【api/User】=" + user + "|2:获取列表=" + list + "|1:获取列表【分页】=" + list,
                    Describe(items));
                // By position, the two headers and the user interface are expected to be disabled;
                // export and both list entries are expected to be enabled.
                Assert.Equal(new[] { false, true, false, false, true, true }, items.Select(i => i.Enabled));

                int model = Db.Insert(transaction, "INTERFACEMODEL", "INTERFACEMODEL_PID, INTERFACEMODEL_NAME, INTERFACEMODEL_COMMENT", "-1, 'UserModel', '用户(模型)'");
                int field = Db.Insert(transaction, "INTERFACEMODEL", "INTERFACEMODEL_PID, INTERFACEMODEL_NAME, INTERFACEMODEL_COMMENT", model + ", 'USER_NAME', '用户名（姓名）'");
                items.Clear();
                new INTERFACEMODEL(transaction).BindingDropdownlist(items);
                // The comment text is expected to lose its bracketed part, ASCII "(模型)" and
                // full-width "（姓名）" alike. The name then follows in 【】.
                Assert.Equal("0:用户【UserModel】=" + model + "|1:用户名【USER_NAME】=" + field, Describe(items));
                items.Clear();
                new INTERFACEMODEL(transaction).BindingModelList(items);
                // BindingModelList is expected to return only the root model, not its field row.
                Assert.Equal("0:用户【UserModel】=" + model, Describe(items));

                int chart = Db.Insert(transaction, "CHART", "CHART_PID, CHART_NAME, CHART_INDEX, CHART_TYPE, CHART_STATE", "-1, '统计', 1, 1, 1");
                int bar = Db.Insert(transaction, "CHART", "CHART_PID, CHART_NAME, CHART_INDEX, CHART_TYPE, CHART_STATE", chart + ", '柱状图', 1, 1, 1");
                int pie = Db.Insert(transaction, "CHART", "CHART_PID, CHART_NAME, CHART_INDEX, CHART_TYPE, CHART_STATE", "-1, '饼图', 2, 2, 0");
                items.Clear();
                new CHART(transaction).BindingDropdownlist(items, "-1");
                // Roots are expected in CHART_INDEX order with 柱状图 nested under 统计.
                Assert.Equal("0:统计=" + chart + "|1:柱状图=" + bar + "|0:饼图=" + pie, Describe(items));
                items.Clear();
                // With bar's id as the second argument and "1" as the last, only 统计 is expected.
                // Both bar and 饼图, the only row whose CHART_STATE is 0, drop out.
                new CHART(transaction).BindingDropdownlist(items, "-1", bar.ToString(), 0, "", "1");
                Assert.Equal("0:统计=" + chart, Describe(items));

                int legend = Db.Insert(transaction, "CHARTCONFIG", "CHART_ID, CHARTCONFIG_PID, CHARTCONFIG_NAME, CHARTCONFIG_INDEX", chart + ", -1, '图例', 2");
                int position = Db.Insert(transaction, "CHARTCONFIG", "CHART_ID, CHARTCONFIG_PID, CHARTCONFIG_NAME, CHARTCONFIG_INDEX", chart + ", " + legend + ", '位置', 1");
                int title = Db.Insert(transaction, "CHARTCONFIG", "CHART_ID, CHARTCONFIG_PID, CHARTCONFIG_NAME, CHARTCONFIG_INDEX", chart + ", -1, '标题', 1");
                // This config belongs to the pie chart, so filtering by chart's id must leave it
                // out.
                Db.Insert(transaction, "CHARTCONFIG", "CHART_ID, CHARTCONFIG_PID, CHARTCONFIG_NAME, CHARTCONFIG_INDEX", pie + ", -1, '其他', 0");
                items.Clear();
                new CHARTCONFIG(transaction).BindingDropdownlist(items, "-1", "", 0, chart.ToString());
                // Roots are expected by CHARTCONFIG_INDEX, so 标题 (1) comes before 图例 (2), with 位置
                // under 图例.
                Assert.Equal("0:标题=" + title + "|0:图例=" + legend + "|1:位置=" + position, Describe(items));

                Db.Insert(transaction, "DATABASEOWNER", "DATABASEINFO_NAME, OWNER_NAME, OWNER_COMMENTS", "'ORCL', 'SHOP', '商城'");
                Db.Insert(transaction, "DATABASEOWNER", "DATABASEINFO_NAME, OWNER_NAME, OWNER_COMMENTS", "'ORCL', 'BASE', '基础'");
                Db.Insert(transaction, "DATABASEOWNER", "DATABASEINFO_NAME, OWNER_NAME, OWNER_COMMENTS", "'TEST', 'TMP', '临时'");
                items.Clear();
                // Only owners of database ORCL are expected, so TMP is dropped. BASE comes before
                // SHOP although it was inserted second. Each text is expected as the comment
                // followed by the owner name in 【】, and each value as the owner name.
                new DATABASEOWNER(transaction).BindingDropdownlist(items, "ORCL");
                Assert.Equal("0:基础【BASE】=BASE|0:商城【SHOP】=SHOP", Describe(items));

                int menu = Db.Insert(transaction, "CATALOGUE", "CATALOGUE_NAME, CATALOGUE_TYPE", "'菜单', 'M'");
                Db.Insert(transaction, "CATALOGUE", "CATALOGUE_NAME, CATALOGUE_TYPE", "'报表', 'R'");
                items.Clear();
                new CATALOGUE(transaction).BindingDropDownList(items, 1, true);
                // With these arguments, items are expected at level 1 with the CATALOGUE_TYPE as
                // value, rather than the id.
                Assert.Equal("1:菜单=M|1:报表=R", Describe(items));
                items.Clear();
                new CATALOGUE(transaction).BindingDropDownList(items);
                // With the defaults, only the first item is checked: it is expected at level 0
                // with the menu row's id as value.
                Assert.Equal("0:菜单=" + menu, Describe(items.Take(1)));
            }
        }

        [Fact]
        public void BindingTreeViews_FillNodesWithEncryptedLinks()
        {
            using (Transaction transaction = new Transaction())
            {
                int user, list, export;
                Interfaces(transaction, out user, out list, out export);
                TreeNodeCollection nodes = new TreeNodeCollection();
                // The page arguments give the link targets: list.aspx for interfaces that have
                // children, edit.aspx?a=1 for the child interface, and other.aspx for export.
                new INTERFACE(transaction).BindingTreeView(nodes, "", null, true, true, "list.aspx", "edit.aspx?a=1", "other.aspx");

                Assert.Equal(new[] { "Tool", "用户管理" }, nodes.Cast<TreeNode>().Select(n => n.Text));
                TreeNode exportNode = nodes[0].ChildNodes[0];
                Assert.Equal("导出【】", exportNode.Text);
                Assert.Equal("Interface", exportNode.ImageToolTip);
                // StartsWith is used because further query values follow. Building the expected
                // text with ToEncrypt relies on the same value always encrypting to the same text.
                Assert.StartsWith("other.aspx?INTERFACE_CONTROLLER=" + "Tool".ToEncrypt(), exportNode.NavigateUrl);
                // Only the text after the first '?' is parsed. INTERFACE_NAME is expected to
                // decrypt to the last segment of export's route.
                Assert.Equal("Export", HttpUtility.ParseQueryString(exportNode.NavigateUrl.Split('?')[1])["INTERFACE_NAME"].ToDecrypt());
                TreeNode userNode = nodes[1].ChildNodes[0];
                Assert.Equal("用户【api/User】", userNode.Text);
                // This exact match fixes both the order and the set of the three query values on a
                // parent interface's link.
                Assert.Equal("list.aspx?INTERFACE_PID=" + user.ToEncrypt() + "&INTERFACE_CLASSNAME=" + "api/User".ToEncrypt() + "&INTERFACE_TABLENAME=" + "用户".ToEncrypt(),
                    userNode.NavigateUrl);
                TreeNode listNode = userNode.ChildNodes[0];
                Assert.Equal("获取列表", listNode.Text);
                // The existing query "a=1" is expected to be kept, with the new values appended
                // after '&'.
                Assert.StartsWith("edit.aspx?a=1&INTERFACE_CLASSNAME=", listNode.NavigateUrl);
                Assert.Equal(list.ToString(), HttpUtility.ParseQueryString(listNode.NavigateUrl.Split('?')[1])["INTERFACE_ID"].ToDecrypt());

                nodes = new TreeNodeCollection();
                // Filtering by the name 导出 is expected to leave only the Tool group. With no page
                // arguments, the leaf link is the inert javascript one.
                new INTERFACE(transaction).BindingTreeView(nodes, "导出");
                Assert.Equal("Tool", nodes.Cast<TreeNode>().Single().Text);
                Assert.Equal("javascript:void(0);", nodes[0].ChildNodes[0].NavigateUrl);

                int explain = Db.Insert(transaction, "FIELDEXPLAIN", "FIELD_NAME", "'CHART_TYPE'");
                // The enum rows are inserted out of FIELDENUM_INDEX order (2, 1, 3), so the order
                // of the tree nodes shows they are sorted by that index.
                Db.Insert(transaction, "FIELDENUM", "FIELDEXPLAIN_ID, FIELDENUM_INDEX, FIELDENUM_VALUE, FIELDENUM_NAME", explain + ", 2, '2', '饼图类'");
                Db.Insert(transaction, "FIELDENUM", "FIELDEXPLAIN_ID, FIELDENUM_INDEX, FIELDENUM_VALUE, FIELDENUM_NAME", explain + ", 1, '1', '柱线图'");
                Db.Insert(transaction, "FIELDENUM", "FIELDEXPLAIN_ID, FIELDENUM_INDEX, FIELDENUM_VALUE, FIELDENUM_NAME", explain + ", 3, '3', '空类型'");
                int chart = Db.Insert(transaction, "CHART", "CHART_PID, CHART_NAME, CHART_INDEX, CHART_TYPE", "-1, '统计', 1, 1");
                int bar = Db.Insert(transaction, "CHART", "CHART_PID, CHART_NAME, CHART_INDEX, CHART_TYPE", chart + ", '柱状图', 1, 1");
                int pie = Db.Insert(transaction, "CHART", "CHART_PID, CHART_NAME, CHART_INDEX, CHART_TYPE", "-1, '饼图', 2, 2");
                nodes = new TreeNodeCollection();
                new CHART(transaction).BindingEnumTreeView(nodes, "-1", "", "", "", null, true, "chart.aspx");

                // 空类型 has no chart but is still expected as a node, with no children.
                Assert.Equal(new[] { "柱线图", "饼图类", "空类型" }, nodes.Cast<TreeNode>().Select(n => n.Text));
                // An enum node links by the encrypted CHART_TYPE value, while a chart node links
                // by its encrypted CHART_ID.
                Assert.Equal("chart.aspx?CHART_TYPE=" + "1".ToEncrypt(), nodes[0].NavigateUrl);
                Assert.Equal("统计", nodes[0].ChildNodes[0].Text);
                Assert.Equal(bar.ToString(), nodes[0].ChildNodes[0].ChildNodes[0].Value);
                Assert.Equal("chart.aspx?CHART_ID=" + pie.ToEncrypt(), nodes[1].ChildNodes[0].NavigateUrl);
                Assert.Empty(nodes[2].ChildNodes);

                nodes = new TreeNodeCollection();
                // "柱状" is only part of the name 柱状图, and the expected tree keeps just the enum
                // group that holds that chart.
                new CHART(transaction).BindingEnumTreeView(nodes, "-1", "柱状");
                Assert.Equal("柱线图", nodes.Cast<TreeNode>().Single().Text);
            }
        }
    }
}
