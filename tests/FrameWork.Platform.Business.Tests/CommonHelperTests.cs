/*
 * Pins the helper outputs that the code generators rely on. These cover name case conversions,
 * format-code translation, mapping column metadata to C# types, the summary, catch, date and sort
 * snippets, and reshaping the DataTables behind the generator grids. The first test compares
 * return values and emitted lines directly. The second builds model and parameter tables, runs the
 * grid-initialising helpers and the INTERFACE conversions, and checks the added rows and columns,
 * the renames and the computed levels.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using SuperMap.RealEstate.FrameWork.Platform.Business;
using Xunit;

namespace FrameWork.Platform.Business.Tests
{
    /// <summary>
    /// 命名、类型与代码片段，以及参数/模型数据集的整理
    /// </summary>
    public class CommonHelperTests
    {
        [Fact]
        public void NamingTypesAndSnippets()
        {
            // The uppercase table name is recased to capitalised form with "Model" appended, so
            // "USER" gives "UserModel".
            Assert.Equal("UserModel", CommonHelper.GetClassModelName("USER"));
            Assert.Equal("Order", CommonHelper.GetULClassName("oRDER"));
            // Splits on underscores, lower-cases the first part and capitalises the rest: USER,
            // NAME, TEXT gives "userNameText".
            Assert.Equal("userNameText", CommonHelper.GetLUName("USER_NAME_TEXT"));
            Assert.Equal("userName", CommonHelper.GetFLName("UserName"));
            Assert.Equal("Abc", CommonHelper.FirstLetterTransfer("abc", true));
            Assert.Equal("aBC", CommonHelper.FirstLetterTransfer("ABC", false));
            // A leading "get" is dropped, while a name without it, such as "DelUser", is returned
            // as it is.
            Assert.Equal("UserList", CommonHelper.GetControllerName("getUserList"));
            Assert.Equal("DelUser", CommonHelper.GetControllerName("DelUser"));
            // Takes the first letter of each dotted segment: SuperMap, RealEstate, Business gives
            // "SRB".
            Assert.Equal("SRB", CommonHelper.GetNameSpaceShortName("SuperMap.RealEstate.Business"));
            // Code "6" depends on the second argument (0 gives searchmodel, 1 gives nestingmodel)
            // and yields "" when it is omitted. Code "7" yields a value only with 1.
            Assert.Equal("number", CommonHelper.TranslateModelFormat("1"));
            Assert.Equal("searchmodel", CommonHelper.TranslateModelFormat("6", 0));
            Assert.Equal("nestingmodel", CommonHelper.TranslateModelFormat("6", 1));
            Assert.Equal("", CommonHelper.TranslateModelFormat("6"));
            Assert.Equal("nestingmodellist", CommonHelper.TranslateModelFormat("7", 1));
            Assert.Equal("", CommonHelper.TranslateModelFormat("7", 0));
            // The HighWay running namespace maps to a fixed class name, and any unrecognised
            // namespace maps to "".
            Assert.Equal("HIGHWAYPROINST", CommonHelper.GetExcuteClassName("SuperMap.RealEstate.HighWay.Running.Business"));
            Assert.Equal("", CommonHelper.GetExcuteClassName("Other"));

            DataTable columns = new DataTable();
            columns.Columns.Add("DATA_TYPE");
            columns.Columns.Add("DATA_SCALE");
            columns.Columns.Add("DATA_PRECISION");
            // Scale 2 gives double?. Scale 0 with precision 12 gives long?. With no scale,
            // precision 8 gives int? and precision 3 gives short?. DATE and VARCHAR2 map to
            // DateTime? and string.
            columns.Rows.Add("NUMBER", "2", "10");
            columns.Rows.Add("NUMBER", "0", "12");
            columns.Rows.Add("NUMBER", "", "8");
            columns.Rows.Add("NUMBER", "", "3");
            columns.Rows.Add("DATE", "", "");
            columns.Rows.Add("VARCHAR2", "", "");
            Assert.Equal(new[] { "double?", "long?", "int?", "short?", "DateTime?", "string" }, columns.Rows.Cast<DataRow>().Select(CommonHelper.TransferDataType));
            // The overload taking a format code maps "1" to decimal?, "2" to DateTime? and "0" to
            // string.
            Assert.Equal(new[] { "decimal?", "DateTime?", "string" }, new[] { "1", "2", "0" }.Select(CommonHelper.TransferDataType));

            StringBuilder code = new StringBuilder();
            // The level argument sets the indent in steps of four spaces: level 1 gives the
            // summary four spaces and level 2 gives the catch block eight. Each dictionary entry
            // becomes a param tag.
            CommonHelper.BuildCodeSummary(code, "用户", 1, new Dictionary<string, string> { { "id", "编号" } });
            CommonHelper.BuildCatchCode(code, "查询用户", "User", 2);
            Assert.Equal(new[]
            {
                "    /// <summary>", "    /// 用户", "    /// </summary>", "    /// <param name=\"id\">编号</param>",
                "        catch (Exception ex)", "        {", "            //事务回滚", "            transaction.Rollback();",
                "            LogUtil.WriteLog(null, \"查询用户失败！失败原因：\" + ex.Message + \"\\r\\n\" + Parameter,",
                "                DateTime.Now.ToString(\"yyyyMMdd\") + \"_User\");",
                "            return Ok(Method.Common.ReturnJson(999, \"查询失败\" + ex.Message));", "        }",
            }, InterfaceCodeTests.Lines(code.ToString()));

            code.Clear();
            // The format passed to each call shows in its line. "2" writes a single date one week
            // back, "3" with the range flag writes a month-back to day-back pair, and "0" writes
            // nothing.
            CommonHelper.SetDateInitialValue(code, "2", "YYYY-MM-DD", false);
            CommonHelper.SetDateInitialValue(code, "3", "YYYY-MM", true);
            CommonHelper.SetDateInitialValue(code, "0", "YYYY", false);
            // The two sort calls together add only sorter: true and a descending default order.
            CommonHelper.SetFieldSort(code, "3", 2);
            CommonHelper.SetFieldSort(code, "0", 2);
            Assert.Equal(new[]
            {
                "            initialValue: moment().add(-1, 'week').format('YYYY-MM-DD'),",
                "            initialValue: [moment().add(-1, 'month').format('YYYY-MM'), moment().add(-1, 'day').format('YYYY-MM')],",
                "        sorter: true,", "        defaultSortOrder: 'descend',",
            }, InterfaceCodeTests.Lines(code.ToString()));
        }

        [Fact]
        public void ParamsAndModelTables_AreReshaped()
        {
            DataTable model = new DataTable();
            foreach (string column in new[] { "INTERFACEMODEL_ID", "INTERFACEMODEL_PID", "INTERFACEMODEL_NAME", "INTERFACEMODEL_COMMENT", "INTERFACEMODEL_FORMAT",
                "INTERFACEMODEL_STATE", "MULTI_SEARCH", "INTERFACEMODEL_USEDID", "DATE_FIELD", "ENUM_FIELD" })
            {
                model.Columns.Add(column);
            }
            DataTable other = model.Clone();
            DataTable edit = model.Clone();
            DataTable interfaceModel = model.Clone();
            DataTable miniApp = model.Clone();
            // One model row with id 5. The initialiser must put the index row in front of it.
            model.Rows.Add("5", "-1", "USER_NAME", "用户名");

            // The first table gets an "index" row with id 0, comment 序号 and format 1. The empty
            // second table stays empty, and all three tables gain the grid's extra columns.
            CommonHelper.InitialIndexGridViewEx(model, other, edit);
            CommonHelper.InitialInterfaceGridViewEx(interfaceModel);
            CommonHelper.InitialMinProGridViewEx(miniApp);

            Assert.Equal(new[] { "index", "USER_NAME" }, model.Rows.Cast<DataRow>().Select(r => r["INTERFACEMODEL_NAME"]));
            Assert.Equal(new object[] { "0", "序号", "1", "1", "0" }, new[] { "INTERFACEMODEL_ID", "INTERFACEMODEL_COMMENT", "INTERFACEMODEL_FORMAT", "INTERFACEMODEL_STATE", "MULTI_SEARCH" }.Select(c => model.Rows[0][c]));
            Assert.Empty(other.Rows);
            foreach (DataTable table in new[] { model, other })
            {
                Assert.All(new[] { "ShowList", "ShowDrawer", "ColumnWidth", "ColumnIndex", "OrderByType", "ContentAlign", "DefaultValue", "FieldExplainField", "ModelDataType", "DateFormat", "DataSummary" },
                    c => Assert.True(table.Columns.Contains(c), c));
            }
            Assert.All(new[] { "ControlType", "ShowColumn", "ColumnIndex", "Required", "DefaultValue", "FieldExplainField" }, c => Assert.True(edit.Columns.Contains(c), c));
            Assert.All(new[] { "ShowParams", "ParamsFormat", "ParamsDefaultValue", "ColumnParamsIndex", "ColumnParamsRename", "ShowResponse", "ColumnResponseIndex", "ColumnResponseRename", "ModelDataType", "DateFormat", "DataSummary", "OrderByType" },
                c => Assert.True(interfaceModel.Columns.Contains(c), c));
            Assert.All(new[] { "ShowList", "ColumnIndex", "ContentAlign", "FieldExplainField", "ParamsField" }, c => Assert.True(miniApp.Columns.Contains(c), c));

            DataTable parameters = new DataTable();
            parameters.Columns.Add("INTERFACEPARAMS_ID", typeof(int));
            foreach (string column in new[] { "INTERFACEMODEL_ID", "INTERFACEPARAMS_NAME", "INTERFACEPARAMS_FORMAT", "INTERFACEPARAMS_COMMENT", "INTERFACEPARAMS_REQUIRED", "DATE_FIELD", "ENUM_FIELD" })
            {
                parameters.Columns.Add(column);
            }
            // PageSize (id 9, not required) is added before SearchKey (id 3, required).
            parameters.Rows.Add(9, "", "PageSize", "1", "页数", "0", "", "");
            parameters.Rows.Add(3, "", "SearchKey", "0", "关键字", "1", "", "STATE");
            DataTable paramsModel = edit.Clone();
            // The copy reverses the input order, putting SearchKey first, and carries the name,
            // format, comment and enum field into the model's columns.
            INTERFACE.CopyInterfaceParamsToModel(parameters, paramsModel);
            Assert.Equal(new[] { "SearchKey|0|关键字|STATE", "PageSize|1|页数|" },
                paramsModel.Rows.Cast<DataRow>().Select(r => r["INTERFACEMODEL_NAME"] + "|" + r["INTERFACEMODEL_FORMAT"] + "|" + r["INTERFACEMODEL_COMMENT"] + "|" + r["ENUM_FIELD"]));

            // The rename happens in place. The empty INTERFACEMODEL_ID column is dropped and the
            // parameter id column takes its name, so row 0 now shows 9 there.
            INTERFACE.ChangeInterfaceParamsToModel(parameters);
            Assert.Equal(new[] { "INTERFACEMODEL_ID", "INTERFACEMODEL_NAME", "INTERFACEMODEL_FORMAT", "INTERFACEMODEL_COMMENT", "INTERFACEMODEL_REQUIRED", "DATE_FIELD", "ENUM_FIELD" },
                parameters.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(9, parameters.Rows[0]["INTERFACEMODEL_ID"]);

            DataTable levels = new DataTable();
            levels.Columns.Add("INTERFACEMODEL_ID", typeof(int));
            levels.Columns.Add("INTERFACEMODEL_PID", typeof(int));
            levels.Columns.Add("INTERFACEMODEL_NAME");
            levels.Columns.Add("INTERFACEMODEL_USEDID");
            levels.Rows.Add(1, -1, "OrderModel", "");
            levels.Rows.Add(2, 1, "ORDER_ID", "");
            levels.Rows.Add(3, 1, "ITEMS", "10");
            levels.Rows.Add(10, -1, "ItemModel", "");
            levels.Rows.Add(11, 10, "ITEM_NAME", "");
            // Starting at model 1 gives its rows level 1 and names OrderModel as the parent of its
            // fields. ITEMS points to model 10 through USEDID, so it carries ItemModel as its
            // object name, and model 10's rows get level 2.
            INTERFACE.SetInterfaceModelLevel(levels, "1");
            Assert.Equal(new[] { "1||", "1|OrderModel|", "1|OrderModel|ItemModel", "2||", "2|ItemModel|" },
                levels.Rows.Cast<DataRow>().Select(r => r["ModelLevel"] + "|" + r["INTERFACEMODEL_PNAME"] + "|" + r["InterfaceObjectName"]));
        }
    }
}
