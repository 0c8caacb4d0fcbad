/*
 * Checks the three Vue mini-program pages that MiniAppCodeHelper writes from one CodeColumnModel:
 * the index page, the list unit and the detail page. Model() builds that model, with a small
 * DataTable for the detail rows. The Fact turns each page into a string and looks for exact
 * fragments. These fragments tie model settings to output: the list route and accept verb to the
 * request call, the menu values to the popup names, and the detail rows to the spans of the detail
 * page.
 */
using System.Collections.Generic;
using System.Data;
using SuperMap.RealEstate.FrameWork.Platform.Business;
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using Xunit;

namespace FrameWork.Platform.Business.Tests
{
    /// <summary>
    /// Vue 小程序页面代码
    /// </summary>
    public class MiniAppCodeTests
    {
        /// <summary>
        /// ParamsName repeats ColumnName, and format and enum field default to 0 and null, so
        /// callers pass only what differs.
        /// </summary>
        private static DataField Field(string name, string comment, int format = 0, string enumField = null)
        {
            return new DataField { ColumnName = name, ColumnComment = comment, ColumnFormat = format, EnumField = enumField, ParamsName = name };
        }

        public static CodeColumnModel Model()
        {
            DataTable detail = new DataTable();
            detail.Columns.Add("INTERFACEMODEL_ID", typeof(int));
            detail.Columns.Add("INTERFACEMODEL_INDEX", typeof(int));
            foreach (string column in new[] { "INTERFACEMODEL_NAME", "INTERFACEMODEL_COMMENT", "INTERFACEMODEL_FORMAT", "DATE_FIELD", "ENUM_FIELD" })
            {
                detail.Columns.Add(column);
            }
            // Each row below supplies nine values against the seven columns added above.
            // DataRowCollection.Add rejects more values than columns, so this call must add at
            // least two more columns first.
            CommonHelper.InitialMinProGridViewEx(detail);
            detail.Rows.Add(1, 1, "ORDER_CODE", "订单编号", "0", "", "", 1, 1);
            // ORDER_STATE carries ENUM_FIELD ORDER_STATE, and ORDER_DATE carries format "2" with
            // DATE_FIELD "1". The detail page is expected to show the first through the orderState
            // lookup and the second through a guarded replace('T',' ').
            detail.Rows.Add(2, 2, "ORDER_STATE", "订单状态（当前）", "1", "", "ORDER_STATE", 1, 2);
            detail.Rows.Add(3, 3, "ORDER_DATE", "下单时间", "2", "1", "", 1, 3);
            // REMARK differs from ORDER_CODE only in its name, its comment and its eighth value 0
            // instead of 1, and the detail page is expected not to mention it.
            detail.Rows.Add(4, 4, "REMARK", "备注", "0", "", "", 0, 4);
            return new CodeColumnModel
            {
                InterfaceDomainName = "https://api.example.local/",
                InterfaceRoute = "Order/GetOrderList",
                InterfaceAcceptVerbs = 2,
                InterfaceParamsType = 1,
                InterfaceController = "Order",
                InterfaceDetailRoute = "Order/GetOrderDetail",
                InterfaceDetailAcceptVerbs = 1,
                InterfaceDetailResponseType = 1,
                CardEnumField = "ORDER_STATE",
                DetailEnumField = "ORDER_STATE",
                MenuPage = Field("ORDER_TYPE", "订单类型"),
                MenuPageValue = new List<DataField> { new DataField { ColumnName = "1", ColumnValue = "1", ColumnComment = "堂食" }, new DataField { ColumnName = "2", ColumnValue = "2", ColumnComment = "外卖" } },
                MenuDate = new List<DataField> { Field("StartDate", "开始日期"), Field("EndDate", "结束日期") },
                MenuDateOptions = new List<DataField> { new DataField { ColumnName = "7", ColumnValue = "7", ColumnComment = "近7天" } },
                MenuOtherField = Field("SHOP_ID", "门店"),
                MenuOtherValue = new List<DataField> { new DataField { ColumnName = "11", ColumnValue = "11", ColumnComment = "一号店" } },
                FirstLeftFiled = Field("ORDER_CODE", "订单编号"),
                FirstRightField = Field("ORDER_STATE", "订单状态", 1, "ORDER_STATE"),
                SecondLeftField = Field("ORDER_DATE", "下单时间", 2),
                MiddleField = Field("ORDER_AMOUNT", "订单金额", 1),
                MiddleSubField = "元",
                ForthLeftTopField = Field("SHOP_NAME", "门店"),
                DetailTopLeftField = Field("ORDER_CODE", "订单编号"),
                DetailTopRightField = Field("ORDER_AMOUNT", "订单金额", 1),
                EditorTitle = "订单详情",
                EveryLineCount = 1,
                DetailParams = "ORDER_ID",
                DetailPage = detail,
                DetailPageArgs = new List<DataField> { Field("ORDER_ID", "订单内码", 1) },
            };
        }

        [Fact]
        public void VuePages_AreBuiltFromTheColumnModel()
        {
            // Each page gets a fresh Model(), so nothing one generator changes on the model
            // reaches the next. Dropping "\r" lets the "\n" fragments match either line ending.
            string index = MiniAppCodeHelper.GetVueIndexPage(Model()).ToString().Replace("\r", "");
            string unit = MiniAppCodeHelper.GetVueListUnit(Model()).ToString().Replace("\r", "");
            string detail = MiniAppCodeHelper.GetVueDetailPage(Model()).ToString().Replace("\r", "");

            Assert.StartsWith("<template>\n    <view class=\"content\">\n", index);
            Assert.Contains("                :orderState=\"orderState\"\n", index);
            // The URL is InterfaceDomainName and InterfaceRoute joined as they stand.
            // InterfaceAcceptVerbs 2 is expected to give $webPostTest, while the detail call with
            // verbs 1 gives $webGetTest.
            Assert.Contains("                this.$request.$webPostTest(\"https://api.example.local/Order/GetOrderList\", {\n", index);
            // An activeType of -1 sends an empty ORDER_TYPE, and StartDate, the first MenuDate
            // entry, takes searchTime[0].
            Assert.Contains("                    ORDER_TYPE: this.activeType === -1 ? '' : this.activeType,\n                    StartDate: this.searchTime[0],\n", index);
            Assert.Contains("                        name: '堂食',\n", index);
            Assert.Contains("                            name: '近7天',\n", index);
            Assert.Contains("                            name: '一号店',\n", index);
            Assert.Contains("<!-- 日期选项 -->", index);
            Assert.Contains("                    this.searchTime = [...this.popData.dateList[this.dateIndex].value]\n", index);

            Assert.Contains("            <!-- 订单编号 -->\n            <p class=\"contentName\">{{item.ORDER_CODE || ''}}</p>\n", unit);
            // FirstRightField has enum ORDER_STATE, so the card maps the value through orderState
            // and falls back to an empty string when it is null.
            Assert.Contains("            <text class=\"typeText\">{{item.ORDER_STATE !== null ?\n                orderState[item.ORDER_STATE] : ''}}</text>\n", unit);
            Assert.Contains("            <text class=\"content-type-text\">{{(item.ORDER_DATE || '').replace('T',' ')}}</text>\n", unit);
            Assert.Contains("            <text style=\"font-size: 24upx;\">元</text>\n", unit);
            Assert.Contains("            <span class=\"content-span\">门店：{{item.SHOP_NAME || ''}}</span>\n", unit);

            Assert.Contains("            <h2>订单详情</h2>\n", detail);
            // The expected label is 订单状态, without the （当前） part that the ORDER_STATE detail row
            // carries.
            Assert.Contains("                <span class=\"fourth-name\">订单状态：</span>\n                <span>{{dataDetail.ORDER_STATE !== null ?\n" +
                            "                    orderState[dataDetail.ORDER_STATE] : ''}}</span>\n", detail);
            Assert.Contains("                <span>{{dataDetail.ORDER_DATE ? dataDetail.ORDER_DATE.replace('T',' ') : ''}}</span>\n", detail);
            Assert.DoesNotContain("REMARK", detail);
            // ORDER_ID from DetailPageArgs is read from the page option, and DetailEnumField is
            // sent as FieldExplainField.
            Assert.Contains("                this.$request.$webGetTest(\"https://api.example.local/Order/GetOrderDetail\", {\n                    //这里设置接口参数\n                    ORDER_ID: option.ORDER_ID,\n", detail);
            Assert.Contains("                    FieldExplainField: 'ORDER_STATE'", detail);
        }
    }
}
