using System.Data;
using System.Text;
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
            DropDownListEx searchField = new DropDownListEx { SelectedValue = "STAFF_PID,STAFF_NAME,START_BEGIN,START_END" };
            searchField.Items.Add(new ListItemEx { Value = "STAFF_ID", Text = "STAFF_ID【员工编号】" });
            searchField.Items.Add(new ListItemEx { Value = "STAFF_PID", Text = "STAFF_PID【上级编号,NUMBER】" });
            searchField.Items.Add(new ListItemEx { Value = "STAFF_NAME", Text = "STAFF_NAME【员工姓名,VARCHAR2】" });
            searchField.Items.Add(new ListItemEx { Value = "START_BEGIN", Text = "START_BEGIN【入职日期(开始时间),DATE】" });
            searchField.Items.Add(new ListItemEx { Value = "START_END", Text = "START_END【入职日期(结束时间),DATE】" });
            INTERFACE staffInterface = new INTERFACE { INTERFACE_ROUTE = "Staff", INTERFACE_CONTROLLER = "Personnel" };
            string controller, helper;

            using (Transaction transaction = new Transaction())
            {
                int table = Db.Insert(transaction, "DATABASETABLE", "DATABASETABLE_ID", "DEFAULT");
                string columns = "DATABASETABLE_ID, COLUMN_NAME, COLUMN_COMMENTS, DATA_TYPE, DATA_PRECISION, COLUMN_INDEX, COLUMN_ISPID, COLUMN_ISLABLE, COLUMN_ISVALUE";
                Db.Insert(transaction, "DATABASECOLUMN", columns, table + ", 'STAFF_ID', '员工编号', 'NUMBER', 10, 1, 0, 0, 1");
                Db.Insert(transaction, "DATABASECOLUMN", columns, table + ", 'STAFF_PID', '上级编号', 'NUMBER', 10, 2, 1, 0, 0");
                Db.Insert(transaction, "DATABASECOLUMN", columns, table + ", 'STAFF_NAME', '员工姓名', 'VARCHAR2', null, 3, 0, 1, 0");
                Db.Insert(transaction, "DATABASECOLUMN", columns + ", DATE_FIELD, SEARCH_FIELD", table + ", 'ENTRY_DATE', '入职日期', 'DATE', null, 4, 0, 0, 0, 1, 'START_BEGIN,START_END'");
                DataTable staffColumns = new DATABASECOLUMN(transaction).FillDataTable("WHERE DATABASETABLE_ID = " + table);
                staffColumns.TableName = "员工";

                StringBuilder code = new StringBuilder();
                INTERFACE.GetNestingInterface(code, searchField, staffColumns, staffInterface);
                controller = code.ToString().Replace("\r", "");
                code.Clear();
                INTERFACE.GetNestingHelper(code, searchField, "STAFF_INDEX", staffColumns, staffInterface, "SuperMap.RealEstate.Personnel.Business");
                helper = code.ToString().Replace("\r", "");
            }

            Assert.Contains("    public class StaffNewController : BaseController\n", controller);
            Assert.Contains("        /// <param name=\"STAFF_NAME\">员工姓名</param>\n        /// <param name=\"START_BEGIN\">入职日期(开始时间)</param>\n" +
                            "        /// <param name=\"START_END\">入职日期(结束时间)</param>\n        /// <param name=\"SearchKey\">模糊查询内容</param>\n", controller);
            Assert.Contains("        [Route(\"Personnel/GetNestingStaffList\")]\n", controller);
            Assert.Contains("        public IHttpActionResult GetNestingStaffList(string STAFF_PID = \"-1\", string STAFF_NAME = null,\n" +
                            "            string START_BEGIN = null, string START_END = null, string SearchKey = null)\n", controller);
            Assert.Contains("        public IHttpActionResult GetNestingStaffTree(string STAFF_PID = \"-1\", string STAFF_NAME = null,\n", controller);
            Assert.Contains("            string Parameter = \"入参信息：上级编号【\" + STAFF_PID + \"】, 员工姓名【\" + STAFF_NAME + \"】,\" + \n" +
                            "                \"入职日期(开始时间)【\" + START_BEGIN + \"】, 入职日期(结束时间)【\" + START_END + \"】模糊查询内容【\" + SearchKey + \"】\";\n", controller);
            Assert.Contains("                List<ESCM.NestingModel<ESCM.StaffModel>> StaffList = ESCG.StaffHelperNew.GetNestingStaffList(\n" +
                            "                    transaction, STAFF_PID, STAFF_NAME, START_BEGIN, START_END, SearchKey);\n", controller);

            Assert.Contains("using Business = SuperMap.RealEstate.Personnel.Business;\n", helper);
            Assert.Contains("    public class StaffHelperNew\n", helper);
            Assert.Contains("        public static List<Model.NestingModel<Model.StaffModel>> GetNestingStaffList(Transaction transaction,\n" +
                            "            string STAFF_PID, string STAFF_NAME, string START_BEGIN, string START_END, string SearchKey)\n", helper);
            Assert.Contains("        public static List<Model.NestingModel<Model.CommonTypeModel>> GetNestingStaffTree(Transaction transaction,\n" +
                            "            string STAFF_PID, string STAFF_NAME, string START_BEGIN, string START_END, string SearchKey)\n", helper);
            Assert.Contains("            //查询入职日期\n            if (!string.IsNullOrWhiteSpace(START_BEGIN))\n            {\n" +
                            "                WhereSQL += (WhereSQL == \"\" ? \"WHERE \" : \" AND \") + \"ENTRY_DATE >= TO_DATE('\" + \n                    START_BEGIN.Split(' ')[0] + \"','YYYY/MM/DD')\";\n" +
                            "            }\n            if (!string.IsNullOrWhiteSpace(START_END))\n", helper);
            Assert.Contains("            //查询员工姓名\n            if (!string.IsNullOrWhiteSpace(STAFF_NAME))\n            {\n" +
                            "                WhereSQL += (WhereSQL == \"\" ? \"WHERE \" : \" AND \") + \"STAFF_NAME IN ('\" + STAFF_NAME.Replace(\",\", \"','\") + \"')\";\n            }\n", helper);
            Assert.DoesNotContain("//查询上级编号", helper);
            Assert.Contains("            if (STAFF_PID == \"-1\")\n", helper);
            Assert.Contains("            foreach (DataRow drStaff in dtStaff.Select(\"Staff_PID = \" +\n                STAFF_PID, \"STAFF_INDEX\"))\n", helper);
            Assert.Contains("                    commonTypeModel.label = _Staff.STAFF_NAME;\n", helper);
            Assert.Contains("                    commonTypeModel.value = _Staff.STAFF_ID.TryParseToInt();\n", helper);
            Assert.Contains("            if (drStaff[\"STAFF_ID\"].ToString() != \"\")\n            {\n                staffModel.STAFF_ID = drStaff[\"STAFF_ID\"].TryParseToLong();    //员工编号\n", helper);
            Assert.Contains("            staffModel.STAFF_NAME = drStaff[\"STAFF_NAME\"].ToString();    //员工姓名\n", helper);
            Assert.Contains("            _Staff.STAFF_NAME = staffModel.STAFF_NAME;    //员工姓名\n", helper);
        }
    }
}
