/*
 * Runs INTERFACE's static C# code generators on a shared four-field model table. Fields() creates
 * the base columns, lets InitialInterfaceGridViewEx add the setting columns, then fills one row
 * per field through Add. Generators write either into a StringBuilder, which Lines splits for
 * line-by-line comparison, or into ref strings and a parameters dictionary. One test reads its
 * fields from the database with GetInterfaceDatas instead.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using SuperMap.RealEstate.FrameWork.Platform.Business;
using SuperMap.RealEstate.ServiceModel;
using Xunit;

namespace FrameWork.Platform.Business.Tests
{
    /// <summary>
    /// 接口 C# 代码生成：模型、SQL、查询条件、参数、赋值
    /// </summary>
    public class InterfaceCodeTests
    {
        /// <summary>
        /// 接口模型字段表，列由 InitialInterfaceGridViewEx 补齐（与页面一致）
        /// </summary>
        public static DataTable Fields()
        {
            DataTable fields = new DataTable();
            foreach (string column in new[] { "INTERFACEMODEL_ID", "INTERFACEMODEL_NAME", "INTERFACEMODEL_COMMENT", "INTERFACEMODEL_FORMAT", "DATE_FIELD", "SEARCH_FIELD", "HEADER_FIELD", "ENUM_FIELD" })
            {
                fields.Columns.Add(column);
            }
            // Must run before Add, which writes setting columns such as ParamsFormat and
            // ColumnParamsRename that this call adds.
            CommonHelper.InitialInterfaceGridViewEx(fields);
            // STAFF_ID is numeric (format 1), header StaffId, sorted first. STAFF_NAME is output
            // as NAME, sort type 2. OPERATE_DATE is a date field with search fields
            // StartDate/EndDate and DateFormat 2, output as OPERATE_MONTH. AMOUNT has DataSummary
            // 1. ModelDataType 2 (STAFF_NAME only) shows up as alias B in the SQL, and 1 as A.
            Add(fields, "STAFF_ID", "员工编号", "1", "", "", "StaffId", 1, "StaffId", "STAFF_ID", 1, null, null, "1");
            Add(fields, "STAFF_NAME", "员工姓名(全称)", "0", "", "", "", 0, "StaffName", "NAME", 2, null, null, "2");
            Add(fields, "OPERATE_DATE", "操作时间", "2", "1", "StartDate,EndDate", "", 0, "OperateDate", "OPERATE_MONTH", 1, 2, null, "");
            Add(fields, "AMOUNT", "金额", "1", "", "", "", 0, "Amount", "AMOUNT", 1, null, 1, "");
            return fields;
        }

        private static void Add(DataTable fields, string name, string comment, string format, string dateField, string searchField, string headerField,
            int paramsFormat, string paramsRename, string responseRename, int modelDataType, int? dateFormat, int? dataSummary, string orderByType)
        {
            DataRow row = fields.NewRow();
            row["INTERFACEMODEL_NAME"] = name;
            row["INTERFACEMODEL_COMMENT"] = comment;
            row["INTERFACEMODEL_FORMAT"] = format;
            row["DATE_FIELD"] = dateField;
            row["SEARCH_FIELD"] = searchField;
            row["HEADER_FIELD"] = headerField;
            row["ParamsFormat"] = paramsFormat;
            row["ColumnParamsRename"] = paramsRename;
            row["ColumnResponseRename"] = responseRename;
            row["ModelDataType"] = modelDataType;
            // The object cast lets ?? fall back to DBNull.Value, which is how a DataRow holds an
            // absent value.
            row["DateFormat"] = (object)dateFormat ?? System.DBNull.Value;
            row["DataSummary"] = (object)dataSummary ?? System.DBNull.Value;
            row["OrderByType"] = orderByType;
            fields.Rows.Add(row);
        }

        internal static string[] Lines(string code)
        {
            // Removing "\r" and trailing newlines keeps the split from ending in an empty element.
            return code.Replace("\r", "").TrimEnd('\n').Split('\n');
        }

        [Fact]
        public void BuildModels_WritesPropertiesWithSummarySuffixAndAdvancedConfig()
        {
            DataTable fields = Fields();
            JObject advancedConfig = JObject.Parse("{ 'STAFF_NAME': [ { 'ResponseRename': 'NAME_A', 'ResponseComments': '甲类', 'ResponseValue': 'A' } ] }");
            StringBuilder code = new StringBuilder();
            foreach (DataRow row in fields.Rows)
            {
                // Each row appends its own property block. The advanced config adds extra blocks
                // for STAFF_NAME.
                INTERFACE.BuildModels(code, row, 2, advancedConfig);
            }
            string[] lines = Lines(code.ToString());

            Assert.Equal(new[]
            {
                "        #region STAFF_ID 员工编号", "        decimal? _STAFF_ID = null;", "        /// <summary>", "        /// 员工编号", "        /// </summary>",
                "        [DataMember]", "        public decimal? STAFF_ID", "        {", "            get { return _STAFF_ID; }", "            set", "            {",
                "                if (_STAFF_ID != value)", "                {", "                    _STAFF_ID = value;", "                }", "            }", "        }",
                "        #endregion", "        /**/",
            }, lines.Take(19));
            // The property takes the response rename. The advanced entry adds decimal? NAME_A with
            // comment 甲类, and AMOUNT's region gets the 合计值 suffix from DataSummary 1.
            Assert.Contains("        public string NAME", lines);
            Assert.Contains("        public decimal? NAME_A", lines);
            Assert.Contains("        /// 甲类", lines);
            Assert.Contains("        public string OPERATE_MONTH", lines);
            Assert.Contains("        #region AMOUNT 金额合计值", lines);
            Assert.Contains("        public decimal? AMOUNT", lines);
        }

        [Fact]
        public void BuildSQLString_SelectsWithSummaryGroupByAndDateFormats()
        {
            DataRow[] rows = Fields().Select();
            JObject advancedConfig = JObject.Parse("{ 'STAFF_NAME': [ { 'ResponseRename': 'NAME_A', 'ResponseComments': '甲类', 'ResponseValue': 'A' } ] }");
            StringBuilder code = new StringBuilder();
            // Two tables become aliases A and B, joined by the given condition.
            INTERFACE.BuildSQLString(code, rows, true, "T_STAFF", "T_ORDER", "A.STAFF_ID = B.STAFF_ID", "", 0, advancedConfig);

            // NAME_A becomes a COUNT of rows where B.STAFF_NAME equals the ResponseValue 'A'.
            // OPERATE_DATE with DateFormat 2 becomes TO_CHAR 'YYYY-MM', and AMOUNT is summed.
            // GROUP BY repeats the non-aggregated expressions, and {0} receives WhereSQL.
            Assert.Equal(new[]
            {
                "string SQLString = string.Format(@\"SELECT ", "",
                "        A.STAFF_ID,B.STAFF_NAME AS NAME,",
                "        COUNT(CASE WHEN B.STAFF_NAME = 'A' THEN B.STAFF_NAME END) AS NAME_A,",
                "        TO_CHAR(A.OPERATE_DATE,'YYYY-MM') AS OPERATE_MONTH,SUM(A.AMOUNT) AS AMOUNT ",
                "    FROM ", "        T_STAFF A,", "        T_ORDER B ", "    WHERE ",
                "        A.STAFF_ID = B.STAFF_ID{0} ", "    GROUP BY ",
                "        A.STAFF_ID,B.STAFF_NAME,TO_CHAR(A.OPERATE_DATE,'YYYY-MM')\", WhereSQL);",
            }, Lines(code.ToString()));

            code.Clear();
            DataTable plain = Fields();
            // Dropping AMOUNT and setting DateFormat 1 with format 0 switches the date to a
            // TRUNC(TO_DATE(...)) expression.
            plain.Rows.RemoveAt(3);
            plain.Rows[2]["DateFormat"] = 1;
            plain.Rows[2]["INTERFACEMODEL_FORMAT"] = "0";
            // With one table there is no B in FROM and the WHERE starts with "1 = 1". With no
            // advanced config, NAME_A is absent, and GROUP BY keeps only the date expression.
            INTERFACE.BuildSQLString(code, plain.Select(), false, "T_STAFF", "", "", "");
            Assert.Equal(new[]
            {
                "string SQLString = string.Format(@\"SELECT ", "",
                "        A.STAFF_ID,B.STAFF_NAME AS NAME,TRUNC(TO_DATE(A.OPERATE_DATE,'YYYY/MM/DD HH24:MI:SS')) AS OPERATE_MONTH ",
                "    FROM ", "        T_STAFF A ", "    WHERE ", "        1 = 1{0} ", "    GROUP BY ",
                "        TRUNC(TO_DATE(A.OPERATE_DATE,'YYYY/MM/DD HH24:MI:SS'))\", WhereSQL);",
            }, Lines(code.ToString()));
        }

        [Fact]
        public void BuildSearchParams_WritesOneConditionPerField()
        {
            StringBuilder code = new StringBuilder();
            // The numeric STAFF_ID is joined into IN unquoted. STAFF_NAME is quoted item by item,
            // so "a,b" becomes 'a', 'b'. The end date bound adds 1 day so that the whole end day
            // is included.
            INTERFACE.BuildSearchParams(code, Fields().Select(), 3);
            string[] lines = Lines(code.ToString());

            Assert.Equal("            string WhereSQL = \"\", RowFilterSQL = \"\";", lines[0]);
            // Only the first 21 lines after the declaration are compared, so AMOUNT's output is
            // not checked.
            Assert.Equal(new[]
            {
                "            //查询员工编号", "            if (StaffId != null)", "            {",
                "                WhereSQL += \" AND A.STAFF_ID IN (\" + StaffId + \")\";", "            }",
                "            //查询员工姓名(全称)", "            if (!string.IsNullOrWhiteSpace(StaffName))", "            {",
                "                WhereSQL += \" AND B.STAFF_NAME IN ('\" + StaffName.Replace(\",\", \"', '\") + \"')\";", "            }",
                "            //查询操作时间", "            if (!string.IsNullOrWhiteSpace(StartDate))", "            {",
                "                WhereSQL += \" AND OPERATE_DATE >= TO_DATE('\" +", "                    StartDate.Split(' ')[0] + \"','YYYY/MM/DD')\";", "            }",
                "            if (!string.IsNullOrWhiteSpace(EndDate))", "            {",
                "                WhereSQL += \" AND OPERATE_DATE < TO_DATE('\" +", "                    EndDate.Split(' ')[0] + \"','YYYY/MM/DD') + 1\";", "            }",
            }, lines.Skip(1).Take(21));
        }

        [Fact]
        public void BuildInterfaceAndHelperParams_WriteSignaturesHeadersAndSort()
        {
            DataRow[] rows = Fields().Select();
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            string header = "", paramsStr = "", paramsLog = "", paramsHelper = "", sort = "";
            // The first three rows become parameters, all rows are considered for sorting, and
            // StaffId is the header name.
            INTERFACE.BuildInterfaceParams(rows.Take(3).ToArray(), rows, "StaffId", parameters, ref header, ref paramsStr, ref paramsLog, ref paramsHelper, ref sort);

            // A numeric header is read with GetIntHeader. The extra true argument below switches
            // it to GetStringHeader.
            Assert.Equal("            StaffId = GetIntHeader(\"StaffId\", StaffId);\r\n", header);
            // Every parameter is a string defaulting to "". OPERATE_DATE expands into StartDate
            // and EndDate from its SEARCH_FIELD.
            Assert.Equal("string StaffId = \"\", string StaffName = \"\",\r\n            string StartDate = \"\", string EndDate = \"\",", paramsStr);
            Assert.Equal("员工编号【\" + StaffId + \"】，员工姓名【\" + StaffName + \"】，\" +\r\n                \"操作时间【\" + StartDate + \",\" + EndDate + \"】", paramsLog);
            Assert.Equal(", StaffId, StaffName,\r\n                    StartDate,EndDate", paramsHelper);
            // OrderByType 1 sorts ascending on STAFF_ID, and 2 sorts descending on the response
            // name NAME.
            Assert.Equal("STAFF_ID,NAME desc", sort);
            Assert.Equal(new[] { "StaffId", "StaffName", "StartDate", "EndDate" }, parameters.Keys);
            // The dictionary maps each parameter to its description, and the end bound gets
            // "(结束时间)" appended.
            Assert.Equal("操作时间(结束时间)", parameters["EndDate"]);

            header = "";
            INTERFACE.BuildInterfaceParams(rows.Take(1).ToArray(), new DataRow[0], "StaffId", new Dictionary<string, string>(), ref header, ref paramsStr, ref paramsLog, ref paramsHelper, ref sort, true);
            Assert.Equal("            StaffId = GetStringHeader(\"StaffId\", StaffId);\r\n", header);

            parameters.Clear();
            string helper = "";
            // Helper parameters cover every row, have no defaults, and include AMOUNT as Amount.
            INTERFACE.BuildHelperParams(rows, parameters, ref helper);
            Assert.Equal("string StaffId, string StaffName, string StartDate, string EndDate,\r\n            string Amount", helper);
            Assert.Equal(new[] { "StaffId", "StaffName", "StartDate", "EndDate", "Amount" }, parameters.Keys);
        }

        [Fact]
        public void BuildInterfaceParams_ReadsSearchAndHeaderFieldsStoredInTheModel()
        {
            using (Transaction transaction = new Transaction())
            {
                int id = Db.Insert(transaction, "INTERFACE", "INTERFACE_NAME, INTERFACE_ROUTE, INTERFACE_TYPE", "'获取列表', 'api/Project/GetProjectList', 1");
                int model = Db.Insert(transaction, "INTERFACEMODEL", "INTERFACEMODEL_PID, INTERFACEMODEL_NAME", "-1, 'ProjectSearchModel'");
                string columns = "INTERFACEMODEL_PID, INTERFACEMODEL_NAME, INTERFACEMODEL_COMMENT, INTERFACEMODEL_FORMAT, DATE_FIELD, SEARCH_FIELD, HEADER_FIELD";
                // Stored model rows carry SEARCH_FIELD and HEADER_FIELD, which
                // BuildInterfaceParams must read from the row.
                Db.Insert(transaction, "INTERFACEMODEL", columns, model + ", 'PROJECT_ID', '项目编号', 1, 0, null, 'ProjectId'");
                Db.Insert(transaction, "INTERFACEMODEL", columns, model + ", 'START_DATE', '开工日期', 2, 1, 'START_BEGIN,START_END', null");
                Db.Insert(transaction, "INTERFACEPARAMS", "INTERFACE_ID, INTERFACEMODEL_ID", id + ", " + model);
                DataTable fields = INTERFACE.GetInterfaceDatas(transaction, 4, id);
                CommonHelper.InitialInterfaceGridViewEx(fields);
                // Keeps only this model's field rows, in insertion order.
                DataRow[] rows = fields.Select("INTERFACEMODEL_PID = " + model, "INTERFACEMODEL_ID");
                // The rename is set by hand because the stored row has none.
                rows[0]["ColumnParamsRename"] = "ProjectId";
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                string header = "", paramsStr = "", paramsLog = "", paramsHelper = "", sort = "";
                INTERFACE.BuildInterfaceParams(rows, new DataRow[0], "ProjectId", parameters, ref header, ref paramsStr, ref paramsLog, ref paramsHelper, ref sort);

                Assert.Equal("            ProjectId = GetIntHeader(\"ProjectId\", ProjectId);\r\n", header);
                // START_DATE expands into START_BEGIN and START_END from the stored SEARCH_FIELD.
                Assert.Equal("string ProjectId = \"\", string START_BEGIN = \"\", string START_END = \"\",\r\n            ", paramsStr);
                Assert.Equal(new[] { "ProjectId", "START_BEGIN", "START_END" }, parameters.Keys);
            }
        }

        [Fact]
        public void SetObjectToModel_AssignsEachResponseField()
        {
            JObject advancedConfig = JObject.Parse("{ 'STAFF_NAME': [ { 'ResponseRename': 'NAME_A', 'ResponseComments': '甲类', 'ResponseValue': 'A' } ] }");
            StringBuilder code = new StringBuilder();
            // staffModel is the target variable name and drStaff the source row name in the
            // generated code.
            INTERFACE.SetObjectToModel(code, Fields().Select(), "staffModel", "drStaff", 1, advancedConfig);

            // Numeric fields, including the advanced NAME_A, are guarded by an empty-string check
            // and parsed with TryParseToDecimal. Strings are assigned with ToString. Each block is
            // headed by the field comment, or by ResponseComments for advanced entries.
            Assert.Equal(new[]
            {
                "    //员工编号", "    if (drStaff[\"STAFF_ID\"].ToString() != \"\")", "    {", "        staffModel.STAFF_ID = drStaff[\"STAFF_ID\"].TryParseToDecimal();", "    }",
                "    //员工姓名(全称)", "    staffModel.NAME = drStaff[\"NAME\"].ToString();",
                "    //甲类", "    if (drStaff[\"NAME_A\"].ToString() != \"\")", "    {", "        staffModel.NAME_A = drStaff[\"NAME_A\"].TryParseToDecimal();", "    }",
                "    //操作时间", "    staffModel.OPERATE_MONTH = drStaff[\"OPERATE_MONTH\"].ToString();",
                "    //金额", "    if (drStaff[\"AMOUNT\"].ToString() != \"\")", "    {", "        staffModel.AMOUNT = drStaff[\"AMOUNT\"].TryParseToDecimal();", "    }",
            }, Lines(code.ToString()));
        }
    }
}
