/*
 * Checks the Web API controller and the helper class that INTERFACE writes for a nested staff list
 * and tree. The Fact inserts a DATABASETABLE row and seven DATABASECOLUMN rows in one Transaction
 * and reads the columns back. It passes them, together with the selected search fields of a
 * DropDownListEx and the INTERFACE settings, to GetNestingInterface and then to GetNestingHelper.
 * Both write into one StringBuilder that is cleared in between. The assertions match fragments for
 * the parameter list, the logged input, each SQL filter, the SearchKey filter and the field
 * copies.
 */
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using SuperMap.RealEstate.FrameWork.Platform.Business;
using SuperMap.RealEstate.ServiceModel;
using SuperMap.RealEstate.Web.UI.WebControls;
using Xunit;

namespace FrameWork.Platform.Business.Tests
{
    /// <summary>
    /// 嵌套列表/树的接口控制器与帮助类代码
    /// </summary>
    public class NestingCodeTests
    {
        [Fact]
        public void NestingInterfaceAndHelper_UseTheSelectedSearchFields()
        {
            // SelectedValue picks six of the seven items, leaving STAFF_ID out. The doc line
            // expected for START_BEGIN reads 入职日期(开始时间), which appears only in this item Text,
            // since the ENTRY_DATE column comment is plain 入职日期.
            DropDownListEx searchField = new DropDownListEx { SelectedValue = "STAFF_PID,STAFF_NAME,START_BEGIN,START_END,DEPT_IDS,PAY_DATE" };
            searchField.Items.Add(new ListItemEx { Value = "STAFF_ID", Text = "STAFF_ID【员工编号】" });
            searchField.Items.Add(new ListItemEx { Value = "STAFF_PID", Text = "STAFF_PID【上级编号,NUMBER】" });
            searchField.Items.Add(new ListItemEx { Value = "STAFF_NAME", Text = "STAFF_NAME【员工姓名,VARCHAR2】" });
            searchField.Items.Add(new ListItemEx { Value = "START_BEGIN", Text = "START_BEGIN【入职日期(开始时间),DATE】" });
            searchField.Items.Add(new ListItemEx { Value = "START_END", Text = "START_END【入职日期(结束时间),DATE】" });
            searchField.Items.Add(new ListItemEx { Value = "DEPT_IDS", Text = "DEPT_IDS【部门,NUMBER】" });
            searchField.Items.Add(new ListItemEx { Value = "PAY_DATE", Text = "PAY_DATE【发薪日期,NUMBER】" });
            INTERFACE staffInterface = new INTERFACE { INTERFACE_ROUTE = "Staff", INTERFACE_CONTROLLER = "Personnel" };
            string controller, helper;

            using (Transaction transaction = new Transaction())
            {
                // Db.Insert returns the new key, and each DATABASECOLUMN row takes it as
                // DATABASETABLE_ID, so the later query by that id reads these columns back.
                int table = Db.Insert(transaction, "DATABASETABLE", "DATABASETABLE_ID", "DEFAULT");
                string columns = "DATABASETABLE_ID, COLUMN_NAME, COLUMN_COMMENTS, DATA_TYPE, DATA_PRECISION, COLUMN_INDEX, COLUMN_ISPID, COLUMN_ISLABLE, COLUMN_ISVALUE";
                // The last three values are COLUMN_ISPID, COLUMN_ISLABLE and COLUMN_ISVALUE.
                // STAFF_ID is the value, STAFF_PID the parent and STAFF_NAME the label, which the
                // tree code is expected to use as value, child lookup and label.
                Db.Insert(transaction, "DATABASECOLUMN", columns, table + ", 'STAFF_ID', '员工编号', 'NUMBER', 10, 1, 0, 0, 1");
                Db.Insert(transaction, "DATABASECOLUMN", columns, table + ", 'STAFF_PID', '上级编号', 'NUMBER', 10, 2, 1, 0, 0");
                Db.Insert(transaction, "DATABASECOLUMN", columns, table + ", 'STAFF_NAME', '员工姓名', 'VARCHAR2', null, 3, 0, 1, 0");
                // DEPT_ID is searched under the name DEPT_IDS. The helper is expected to test
                // DEPT_IDS but to bind each split value as DEPT_ID plus the parameter count,
                // parsed with decimal.Parse because the column is NUMBER.
                Db.Insert(transaction, "DATABASECOLUMN", columns + ", SEARCH_FIELD", table + ", 'DEPT_ID', '部门', 'NUMBER', 10, 5, 0, 0, 0, 'DEPT_IDS'");
                // PAY_DATE is a NUMBER flagged as a date, so its first eight characters are
                // expected to be compared with the input reformatted as yyyyMMdd.
                Db.Insert(transaction, "DATABASECOLUMN", columns + ", DATE_FIELD", table + ", 'PAY_DATE', '发薪日期', 'NUMBER', 8, 7, 0, 0, 0, 1");
                // STAFF_CODE is not a selected search field, but COLUMN_SEARCHKEY makes it the
                // column that SearchKey is matched against with Contains.
                Db.Insert(transaction, "DATABASECOLUMN", columns + ", COLUMN_SEARCHKEY", table + ", 'STAFF_CODE', '工号', 'VARCHAR2', null, 6, 0, 0, 0, 1");
                // One DATE column is searched by two inputs. START_BEGIN and START_END are
                // expected to become two TO_DATE comparisons on ENTRY_DATE, each keeping only the
                // text before the first space.
                Db.Insert(transaction, "DATABASECOLUMN", columns + ", DATE_FIELD, SEARCH_FIELD", table + ", 'ENTRY_DATE', '入职日期', 'DATE', null, 4, 0, 0, 0, 1, 'START_BEGIN,START_END'");
                DataTable staffColumns = new DATABASECOLUMN(transaction).FillDataTable("WHERE DATABASETABLE_ID = " + table);
                staffColumns.TableName = "员工";

                // Clearing the shared builder between the two generators keeps the controller text
                // out of the helper string.
                StringBuilder code = new StringBuilder();
                INTERFACE.GetNestingInterface(code, searchField, staffColumns, staffInterface);
                controller = code.ToString().Replace("\r", "");
                code.Clear();
                // STAFF_INDEX is expected as the sort column of the child lookup, and the
                // namespace as the Business using alias.
                INTERFACE.GetNestingHelper(code, searchField, "STAFF_INDEX", staffColumns, staffInterface, "SuperMap.RealEstate.Personnel.Business");
                helper = code.ToString().Replace("\r", "");
            }

            Assert.Contains("    public class StaffNewController : BaseController\n", controller);
            Assert.Contains("        /// <param name=\"STAFF_NAME\">员工姓名</param>\n        /// <param name=\"START_BEGIN\">入职日期(开始时间)</param>\n" +
                            "        /// <param name=\"START_END\">入职日期(结束时间)</param>\n        /// <param name=\"DEPT_IDS\">部门</param>\n        /// <param name=\"PAY_DATE\">发薪日期</param>\n        /// <param name=\"SearchKey\">模糊查询内容</param>\n", controller);
            Assert.Contains("        [Route(\"Personnel/GetNestingStaffList\")]\n", controller);
            // STAFF_PID defaults to "-1", the root level in the helper. Every other filter
            // defaults to null, and the IsNullOrWhiteSpace guards then add no condition.
            Assert.Contains("        public IHttpActionResult GetNestingStaffList(string STAFF_PID = \"-1\", string STAFF_NAME = null,\n" +
                            "            string START_BEGIN = null, string START_END = null, string DEPT_IDS = null,\n            string PAY_DATE = null, string SearchKey = null)\n", controller);
            Assert.Contains("        public IHttpActionResult GetNestingStaffTree(string STAFF_PID = \"-1\", string STAFF_NAME = null,\n", controller);
            Assert.Contains("            string Parameter = \"入参信息：上级编号【\" + STAFF_PID + \"】, 员工姓名【\" + STAFF_NAME + \"】,\" + \n" +
                            "                \"入职日期(开始时间)【\" + START_BEGIN + \"】, 入职日期(结束时间)【\" + START_END + \"】, 部门【\" + DEPT_IDS + \"】,\" + \n" +
                            "                \"发薪日期【\" + PAY_DATE + \"】模糊查询内容【\" + SearchKey + \"】\";\n", controller);
            Assert.Contains("                List<ESCM.NestingModel<ESCM.StaffModel>> StaffList = ESCG.StaffHelperNew.GetNestingStaffList(\n" +
                            "                    transaction, STAFF_PID, STAFF_NAME, START_BEGIN, START_END, DEPT_IDS, PAY_DATE, SearchKey);\n", controller);

            Assert.Contains("using Business = SuperMap.RealEstate.Personnel.Business;\n", helper);
            Assert.Contains("    public class StaffHelperNew\n", helper);
            Assert.Contains("        public static List<Model.NestingModel<Model.StaffModel>> GetNestingStaffList(Transaction transaction,\n" +
                            "            string STAFF_PID, string STAFF_NAME, string START_BEGIN, string START_END, string DEPT_IDS,\n            string PAY_DATE, string SearchKey)\n", helper);
            Assert.Contains("        public static List<Model.NestingModel<Model.CommonTypeModel>> GetNestingStaffTree(Transaction transaction,\n" +
                            "            string STAFF_PID, string STAFF_NAME, string START_BEGIN, string START_END, string DEPT_IDS,\n            string PAY_DATE, string SearchKey)\n", helper);
            // 查询值只经参数传入
            Assert.Contains("            //查询入职日期\n            if (!string.IsNullOrWhiteSpace(START_BEGIN))\n            {\n" +
                            "                WhereSQL += (WhereSQL == \"\" ? \"WHERE \" : \" AND \") + \"ENTRY_DATE >= TO_DATE(:START_BEGIN,'YYYY/MM/DD')\";\n" +
                            "                parameters.Add(\"START_BEGIN\", START_BEGIN.Split(' ')[0]);\n" +
                            "            }\n            if (!string.IsNullOrWhiteSpace(START_END))\n", helper);
            // Each comma-separated value gets its own bind name, made of the field name plus the
            // current parameter count, so names stay unique across filters. With one parameter
            // already added, "a,b" gives STAFF_NAME IN (:STAFF_NAME1, :STAFF_NAME2).
            Assert.Contains("            //查询员工姓名\n            if (!string.IsNullOrWhiteSpace(STAFF_NAME))\n            {\n                string InSQL = \"\";\n" +
                            "                foreach (string value in STAFF_NAME.Split(','))\n                {\n" +
                            "                    InSQL += (InSQL == \"\" ? \":\" : \", :\") + \"STAFF_NAME\" + parameters.Count;\n" +
                            "                    parameters.Add(\"STAFF_NAME\" + parameters.Count, value);\n                }\n" +
                            "                WhereSQL += (WhereSQL == \"\" ? \"WHERE \" : \" AND \") + \"STAFF_NAME IN (\" + InSQL + \")\";\n            }\n", helper);
            // 查询参数名与字段名不同时按参数名取值
            Assert.Contains("            if (!string.IsNullOrWhiteSpace(DEPT_IDS))\n            {\n                string InSQL = \"\";\n" +
                            "                foreach (string value in DEPT_IDS.Split(','))\n", helper);
            Assert.Contains("                    parameters.Add(\"DEPT_ID\" + parameters.Count, decimal.Parse(value));\n", helper);
            Assert.Contains("            if (!string.IsNullOrWhiteSpace(PAY_DATE))\n            {\n" +
                            "                WhereSQL += (WhereSQL == \"\" ? \"WHERE \" : \" AND \") + \"SUBSTR(PAY_DATE,1,8) >= \" + \n" +
                            "                    DateTime.Parse(PAY_DATE).ToString(\"yyyyMMdd\");\n", helper);
            // The filtered FillDataTable call is expected exactly twice, so adding or dropping a
            // query call in the helper changes this count.
            Assert.Equal(2, Regex.Matches(helper, "FillDataTable\\(WhereSQL, parameters\\);").Count);
            // 模糊查询字段：叶子节点按查询内容保留
            Assert.Contains("                if (nestingModelListChild.Count > 0 || string.IsNullOrWhiteSpace(SearchKey) ||\n" +
                            " drStaff[\"STAFF_CODE\"].ToString().Contains(SearchKey))\n", helper);
            // The same SearchKey test on STAFF_CODE is expected against the _Staff object as well
            // as the DataRow. In each case a node stays when it has children or no SearchKey is
            // given.
            Assert.Contains("string.IsNullOrWhiteSpace(SearchKey) ||\n _Staff.STAFF_CODE.Contains(SearchKey))\n", helper);
            // STAFF_PID is selected but gets no WHERE block. The parent id is handled by the "-1"
            // check and by DataTable.Select on the parent column instead.
            Assert.DoesNotContain("//查询上级编号", helper);
            Assert.Contains("            if (STAFF_PID == \"-1\")\n", helper);
            Assert.Contains("            foreach (DataRow drStaff in dtStaff.Select(\"Staff_PID = \" +\n                STAFF_PID, \"STAFF_INDEX\"))\n", helper);
            Assert.Contains("                    commonTypeModel.label = _Staff.STAFF_NAME;\n", helper);
            Assert.Contains("                    commonTypeModel.value = _Staff.STAFF_ID.TryParseToInt();\n", helper);
            // The NUMBER(10) key is read with TryParseToLong, and only when the cell text is not
            // empty.
            Assert.Contains("            if (drStaff[\"STAFF_ID\"].ToString() != \"\")\n            {\n                staffModel.STAFF_ID = drStaff[\"STAFF_ID\"].TryParseToLong();    //员工编号\n", helper);
            Assert.Contains("            staffModel.STAFF_NAME = drStaff[\"STAFF_NAME\"].ToString();    //员工姓名\n", helper);
            Assert.Contains("            _Staff.STAFF_NAME = staffModel.STAFF_NAME;    //员工姓名\n", helper);
        }
    }
}
