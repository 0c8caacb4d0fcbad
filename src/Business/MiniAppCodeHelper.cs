/*
 * Generates the source text of three uni-app single-file Vue components from one CodeColumnModel:
 * a paged list page, the card component that page renders for each row, and a detail page. Each
 * public Get* method creates a StringBuilder and appends template, script and style in that order
 * through private Build* helpers. BindCardField and BindDetailField emit the interpolation markup
 * for a single field. The three outputs are linked only by names: the list page imports
 * ./components/listUnit.vue, passes enum tables named by GetLUName, and navigates to
 * /pages/{InterfaceController}/detail with query keys that the detail page reads back. All members
 * are static and hold no state between calls.
 */
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    /// <summary>
    /// Stateless holder for the generator methods; every call rebuilds its output from the
    /// CodeColumnModel it is given.
    /// </summary>
    public class MiniAppCodeHelper
    {
        /// <summary>
        /// 生成主体列表页面代码
        /// </summary>
        /// <param name="codeColumn">代码生成器参数</param>
        /// <returns></returns>
        public static StringBuilder GetVueIndexPage(CodeColumnModel codeColumn)
        {
            // A single builder collects the whole component, and the same instance is returned to
            // the caller, so the result is one .vue text with template, script and style separated
            // by blank lines.
            StringBuilder stringBuilder = new StringBuilder();
            //模板
            BuildIndexTemplate(stringBuilder, codeColumn);
            stringBuilder.AppendLine("");
            //脚本
            BuildIndexScript(stringBuilder, codeColumn);
            stringBuilder.AppendLine("");
            //样式
            BuildIndexStyle(stringBuilder);
            return stringBuilder;
        }
        /// <summary>
        /// 编列页面 模板
        /// </summary>
        /// <param name="stringBuilder">文本拼接对象</param>
        /// <param name="codeColumn">页面生成参数</param>
        private static void BuildIndexTemplate(StringBuilder stringBuilder, CodeColumnModel codeColumn)
        {
            // Within the template, the GetTabChar argument rises by one for each level of emitted
            // markup below it, so markup that is added or moved should use the depth of the tags
            // that surround it.
            stringBuilder.AppendLine("<template>"); //开始
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "<view class=\"content\">");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 顶部筛选菜单 -->");
            //顶部筛选菜单
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<view class=\"uni-flex ai-center screen-box menu-list\">");
            //遍历菜单数据
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<view class=\"menu\" v-for=\"(item,index) in menuList\" :key=\"index\" @click=\"handleClick(item)\">");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<view class=\"menu-image round\" style=\"height:75rpx;width:75rpx;padding: 18rpx;\" ");
            // activeType holds the id of the selected menu entry. It starts at -1, the id given to
            // the '全部' entry. When it matches item.id, both the circle background and the icon
            // swap to their active variant.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + ":style=\"activeType==item.id ? 'background:#f0f7fe;' : 'background:#f6f7f8;'\">");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "<image :src=\"activeType==item.id? item.active: item.src\" mode=\"aspectFit\" style=\"height:100%;\"></image>");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "</view>");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<view class=\"menuName\" :style=\"activeType==item.id ? 'color:#5B96E9' :'color:#808D97'\">{{item.name}}</view>");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "</view>");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "</view>");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 数据卡片列表 -->");
            //数据卡片列表
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<view v-if=\"pageList.length>0\">");
            // Each row becomes one list-unit instance, receiving the row as item and its
            // zero-based position as i; the card displays i+1 as its badge.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<list-unit v-for=\"(item,index) in pageList\" :key=\"index\" :item=\"item\" :i=\"index\"");
            //绑定枚举值字段名称
            if (!string.IsNullOrWhiteSpace(codeColumn.CardEnumField))
            {
                // Entries are split on ',' without trimming, so a space after a comma becomes part
                // of the string handed to GetLUName and to the FieldExplainField literal in
                // getType.
                string[] enumFields = codeColumn.CardEnumField.Split(',');
                foreach (string field in enumFields)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + ":" + CommonHelper.GetLUName(field) + "=\"" + CommonHelper.GetLUName(field) + "\"");
                }
            }
            // The card's own goDetail method emits this event with its row, and the page's
            // goDetail builds the detail route from that row.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "@goDetail=\"goDetail\"></list-unit>");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "</view>");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 无数据时的页面显示 -->");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<view v-else-if=\"pageData.isLoading===false\">");
            // The no-data message quotes the current range from searchTime[0] and searchTime[1],
            // so it always reflects the dates that produced the empty result.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<noFound :nodata=\"pageList.length>0 ? false : true\" :text=\"searchTime[0]+'至'+searchTime[1]+'无数据，'\">");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<text name=\"other\">请选择其它日期进行查询。</text>");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "</noFound>");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "</view>");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 底部提示 -->");
            //底部提示
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<view class=\"load-more\" v-if=\"pageList.length>0\">");
            // pageData.isEnd becomes true once a page returns fewer rows than pageSize, and that
            // switches this footer from the loading text to the end-of-list text.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<text>{{!pageData.isEnd ? '正在加载,请稍后...':'——— 我是有底线的 ———'}}</text>");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "</view>");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 更多筛选的弹窗 -->");
            //更多筛选的弹窗
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<UniPop :show=\"showPop\" @hidePopup=\"closePop\" type=\"bottom\" @touchmove.prevent round=\"true\">");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<view class=\"padding-bottom\">");
            //如果菜单配置有日期字段
            if (codeColumn.MenuDate != null)
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<!-- 日期选项 -->");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<view class=\"moduleTitle\">{{popData.dateName}}</view>");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<!-- 固定日期选项 -->");
                //固定日期选项
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<view class=\"uni-flex align-center\">");
                // Tapping a preset calls selectDate(index, value). dateIndex then highlights that
                // tag, and unless value is 0, searchTime is replaced by a copy of that preset's
                // range.
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "<view v-for=\"(d,index) in popData.dateList\" :key=\"index\" @click=\"selectDate(index,d.value)\" class=\"tag-item\"");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + ":class=\"{'actived':dateIndex==index}\">{{d.name}}</view>");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "</view>");
                //自定义日期选项
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<!-- 自定义日期选项 -->");
                // The two pickers render only while the highlighted preset's value is 0. That is
                // the case for a MenuDateOptions entry whose ColumnValue is 0, because values
                // other than 1, 2 and 3 are written raw. Each picker writes its own slot of
                // searchTime through bindDateChange.
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<view class=\"uni-flex align-center screen-box\" style=\"justify-content: space-between; margin: 0 120rpx;\" v-if=\"popData.dateList[dateIndex].value==0\">");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "<picker mode=\"date\" @change=\"bindDateChange($event,0)\" :value=\"searchTime[0]\" ");
                // Both pickers cap the selectable day at pageData.endDate, which data() sets to
                // the today value computed when the page was created.
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + ":end=\"pageData.endDate\" start=\"2019/12/01\" class=\"screen-unit\">");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "<text>{{searchTime[0]}}</text>");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "<!-- <image src=\"/static/images/tab_down.png\" mode=\"aspectFit\"></image> -->");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "</picker>");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "<text class=\"mr20\">至</text>");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "<picker mode=\"date\" @change=\"bindDateChange($event,1)\" :value=\"searchTime[1]\" ");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + ":end=\"pageData.endDate\" start=\"2019/12/01\" class=\"screen-unit\">");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "<text>{{searchTime[1]}}</text>");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "<!-- <image src=\"/static/images/tab_down.png\" mode=\"aspectFit\"></image> -->");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "</picker>");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "</view>");
            }
            //如果菜单配置其他选项字段
            if (codeColumn.MenuOtherField != null)
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<!-- 其他选项 -->");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<view class=\"moduleTitle\">{{popData.typeName}}</view>");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<view class=\"uni-flex ai-center menu-list\">");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "<view class=\"menu\" v-for=\"(item,index) in popData.selectList\" :key=\"index\" @click=\"bindPartChange(item)\">");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "<view class=\"menu-image round\" style=\"height:74rpx;width:74rpx;border-radius:20rpx;line-height:74rpx;\"");
                // The tag background comes from popData.colors by the tag's position in
                // selectList; colors is a fixed array of seven entries written in
                // BuildIndexScript.
                stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + ":style=\"'background:' + (popData.colors[index] ? popData.colors[index] : popData.colors[index-popData.colors.length]) + ';'\">");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "<image :src=\"activeType==item.id ? item.active: item.src\" mode=\"aspectFit\" style=\"height:100%;\"></image>");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "</view>");
                // Only the tag whose typeId equals selectTypeIndex gets a colored label; the
                // others use the fixed dark color.
                stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "<view class=\"menuName\" :style=\"selectTypeIndex==item.typeId ? ");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "'color:' + (popData.colors[index]? popData.colors[index] :");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "popData.colors[index % 7]) : 'color:#120E2B'\">{{item.name}}</view>");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "</view>");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "</view>");
            }
            // Confirm runs reloadList, which hides the popup, resets paging and refetches with the
            // current activeType, searchTime and selectTypeIndex.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<view class=\"popbtn\" @click=\"reloadList\">确定</view>");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "</view>");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "</UniPop>");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "</view>");
            stringBuilder.AppendLine("</template>");//结束
        }
        /// <summary>
        /// 编列页面 脚本代码
        /// </summary>
        /// <param name="stringBuilder">文本拼接对象</param>
        /// <param name="codeColumn">页面生成参数</param>
        private static void BuildIndexScript(StringBuilder stringBuilder, CodeColumnModel codeColumn)
        {
            // The script wires the vuex shouldReLoadingList getter and mutation, registers
            // ListUnit and UniPop, and defines data plus lifecycle hooks. Every hook funnels into
            // getList, the only method that requests list data.
            stringBuilder.AppendLine("<script>");//开始
                                                 //导入vuex需要的对象和方法
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "import {mapGetters,mapMutations} from 'vuex'");
            //导入卡片列表组件
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "//列表卡片组件");
            // Because of this relative import, the text returned by GetVueListUnit has to be saved
            // as components/listUnit.vue next to the generated index page.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "import ListUnit from \"./components/listUnit.vue\"");
            //导入弹窗组件
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "//弹窗组件");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "import UniPop from '@/components/uni-popup.vue'");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "export default {");//补充

            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "components: {//import引入的组件需要注入到对象中才能使用");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "ListUnit,");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "UniPop");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "data() {//这里存放数据");//补充

            // The four dates are computed once, when data() runs, by passing offsets of 0, -6, -30
            // and -90 to $util.cutDate. They seed searchTime, pageData.endDate and the preset
            // ranges in popData.dateList, and they stay fixed for the life of the page instance.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "const today = this.$util.cutDate(new Date(), 'YYYY/MM/DD')");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "const week = this.$util.cutDate(new Date(),'YYYY/MM/DD',-6)");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "const month = this.$util.cutDate(new Date(),'YYYY/MM/DD',-30)");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "const threeMonth = this.$util.cutDate(new Date(),'YYYY/MM/DD',-90)");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "return {");
            // activeType and selectTypeIndex start at -1. getList turns this sentinel into null or
            // '' so that no filter value is sent for the 'all' choice.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "activeType: -1,//默认选择全部");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "selectTypeIndex: -1,//默认选择全部");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "dateIndex: 0, //选中的日期标签");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "showPop: false,");
            // The initial range is [week, today], whichever preset sits at dateIndex 0.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "searchTime: [week, today],");
            //绑定枚举值字段名称
            if (!string.IsNullOrWhiteSpace(codeColumn.CardEnumField))
            {
                // Each CardEnumField entry gets a null data slot, which getType later overwrites
                // with the loaded enum table under the same GetLUName name.
                string[] enumFields = codeColumn.CardEnumField.Split(',');
                foreach (string field in enumFields)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + CommonHelper.GetLUName(field) + ": null,");
                }
            }
            //data对象属性赋值
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "pageData: {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "pageIndex: 1,");
            // PageSize is inserted as a raw literal, so it must format as a JavaScript number.
            // getList sends it to the API and also compares each page's row count against it to
            // decide whether the last page was reached.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + $"pageSize: {codeColumn.PageSize},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "isEnd: false,");
            // isLoading starts true, so the no-data view stays hidden until onLoad's first request
            // has been answered.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "isLoading: true,");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "endDate: today");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "");
            //绑定菜单属性
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "menuList: [ //列表头部菜单选项标签");
            // menuList is built from MenuPageValue. An entry whose ColumnComment is exactly '全部'
            // gets id -1, which matches activeType's initial value, so it shows as selected on
            // first load. Every other entry takes ColumnValue as its id.
            if (codeColumn.MenuPageValue != null && codeColumn.MenuPageValue.Count > 0)
            {
                foreach (DataField menuPageVal in codeColumn.MenuPageValue)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "{");
                    if (menuPageVal.ColumnComment == "全部")
                    {
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "name: '全部',");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "src: '/static/images/expense/type/yifq.png',");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "active: '/static/images/expense/type/yifqz.png',");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "id: -1");
                    }
                    else
                    {
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "name: '" + menuPageVal.ColumnComment + "',");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "src: '/static/images/expense/type/yifq.png',");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "active: '/static/images/expense/type/yifqz.png',");
                        // ColumnValue is emitted without quotes, so it must be a valid JavaScript
                        // literal such as a number. A value of 3 yields id: 3, and selecting that
                        // entry makes getList send 3 under MenuPage's column name.
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "id: " + menuPageVal.ColumnValue);
                    }
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "}, ");
                }
            }
            // The 'more filters' entry is appended after the configured ones whenever either popup
            // section exists. handleClick treats id 99 as 'open popup' rather than as a filter
            // value, so 99 cannot serve as a real MenuPageValue id.
            if (codeColumn.MenuDate != null || codeColumn.MenuOtherField != null)
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "{");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "name: '更多筛选',");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "src: '/static/images/expense/type/shaix.png',");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "active: '/static/images/expense/type/shaixz.png',");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "id: 99");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "}, ");
            }
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "],");
            //绑定弹窗对象
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "popData:{");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "//更多选项中卡片颜色");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "colors: ['#5B96E9', '#F0A038', '#5B96E9', '#57BAAE', '#D9675C', '#5B96E9', '#57BAAE'],");
            // dateName and dateList are emitted only when MenuDateOptions has items, and the
            // template reads popData.dateList[dateIndex], so a date section needs at least one
            // option.
            if (codeColumn.MenuDateOptions != null && codeColumn.MenuDateOptions.Count > 0)
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "//更多选项中日期选项名称");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "dateName:\"日期\",");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "//更多选项中日期选项数据源");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "dateList: [//更多选项中的日期标签");
                foreach (DataField menuDateOption in codeColumn.MenuDateOptions)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "{");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "name: '" + menuDateOption.ColumnComment + "',");
                    // Preset codes map to fixed ranges: '1' gives [week,today], '2' gives
                    // [month,today] and '3' gives [threeMonth,today]. Any other ColumnValue is
                    // written raw, and a value of 0 is what shows the custom pickers and makes
                    // selectDate keep the current searchTime.
                    switch (menuDateOption.ColumnValue)
                    {
                        case "1":
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "value: [week,today]");
                            break;
                        case "2":
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "value: [month,today]");
                            break;
                        case "3":
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "value: [threeMonth,today]");
                            break;
                        default:
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "value: " + menuDateOption.ColumnValue);
                            break;
                    }
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "}, ");
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "],");
            }
            if (codeColumn.MenuOtherField != null)
            {
                // typeName is the popup section title, taken from MenuOtherField.ColumnComment. It
                // is placed inside double quotes as is, so it must not contain a double quote; the
                // single-quoted names below likewise must not contain a single quote.
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "typeName:\"" + codeColumn.MenuOtherField.ColumnComment + "\",");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "selectList: [//更多选项中的类型标签");
                if (codeColumn.MenuOtherValue != null && codeColumn.MenuOtherValue.Count > 0)
                {
                    foreach (DataField menuOtherVal in codeColumn.MenuOtherValue)
                    {
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "{");
                        // The options mirror the top menu: '全部' maps to typeId -1, the value
                        // getList sends as null or '', and every other option uses ColumnValue raw
                        // as its typeId.
                        if (menuOtherVal.ColumnComment == "全部")
                        {
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "name: '全部',");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "src: '/static/images/expense/type/qb.png',");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "typeId: -1");
                        }
                        else
                        {
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "name: '" + menuOtherVal.ColumnComment + "',");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "src: '/static/images/expense/type/qb.png',");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "typeId: " + menuOtherVal.ColumnValue);
                        }
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "},");
                    }
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "],");
            }
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "pageList: []");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            // reloading maps the vuex getter shouldReLoadingList; onShow refetches when it is true
            // and then clears it by calling the mutation of the same name with false.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "computed: {//监听属性 类似于data概念");
            // ...mapGetters()此为vuex中 计算属性（State中的值）映射低层法
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "...mapGetters({");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "reloading: 'shouldReLoadingList'");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "})");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "methods: {//方法集合");
            //vuex中方法映射
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "...mapMutations(['shouldReLoadingList']),");
            // Spreading the preset into a new array keeps the later index writes made by
            // bindDateChange from altering the stored preset range.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "selectDate(dayIndex, dayValue) {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.dateIndex = dayIndex");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "if (dayValue !== 0) {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "this.searchTime = [...this.popData.dateList[this.dateIndex].value]");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.$forceUpdate()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "/** ");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " * 日期缓存刷新");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " * @param {Object} e ");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " * @param {Object} index");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " */");
            // searchTime is changed by a direct index assignment, which Vue's change tracking may
            // not notice, so $forceUpdate re-renders the picker labels explicitly.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "bindDateChange(e, index) {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.searchTime[index] = e.detail.value");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.$forceUpdate()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "/**");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " * 查询数据稽查数据");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " */");
            // searchList resets page 1 and isEnd, fetches, and scrolls back to the top over 300
            // ms. It leaves pageList in place until the response replaces it.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "searchList() {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "uni.showLoading({");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "title: '正在加载'");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "})");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.pageData.isLoading = true");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.pageData.isEnd = false");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.pageData.pageIndex = 1");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.getList()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "uni.pageScrollTo({");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "scrollTop: 0,");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "duration: 300");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "})");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "/**");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " * 调用接口获取");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " * ");
            // The emitted doc line repeats the request URL, built the same way as in the call
            // below: InterfaceDomainName directly followed by InterfaceRoute with no separator
            // added, so one of them must carry the slash.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " * Api接口地址：" + codeColumn.InterfaceDomainName + codeColumn.InterfaceRoute);
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " */");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "getList() {");
            // InterfaceAcceptVerbs == 1 selects $webGetTest and any other value selects
            // $webPostTest. In the verbatim interpolated string, "" becomes " and {{ becomes {, so
            // the output reads like this.$request.$webGetTest("<domain><route>", { and opens the
            // parameter object.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.$request.$" + (codeColumn.InterfaceAcceptVerbs == 1 ? "webGetTest" : "webPostTest") +
                $@"(""{codeColumn.InterfaceDomainName + codeColumn.InterfaceRoute}"", {{");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "//这里设置接口参数");
            //根据接口参数类型生成接口参数对象
            if (codeColumn.InterfaceParamsType == 5)
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "QueryType: 0,//这里设置查询方式，0：模糊查询；1：精准查询");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "SearchParameter: {");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "//这里设置查询参数条件");
                if (codeColumn.MenuPage != null)
                {
                    // activeType -1 stands for the 'all' menu entry, so null is sent; otherwise
                    // the chosen menu id goes under MenuPage's ColumnName.
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + codeColumn.MenuPage.ColumnName + ": this.activeType === -1 ? null : this.activeType,");
                }
                if (codeColumn.MenuDate != null)
                {
                    // MenuDate entry i is bound to searchTime[i]. With two entries the first
                    // column receives the range start and the second the range end; with one entry
                    // only the start is sent.
                    for (int i = 0; i < codeColumn.MenuDate.Count; i++)
                    {
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + codeColumn.MenuDate[i].ColumnName + ": this.searchTime[" + i + "],");
                    }
                }
                if (codeColumn.MenuOtherField != null)
                {
                    // This is the last key inside SearchParameter, so no trailing comma is emitted
                    // before the closing brace.
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + codeColumn.MenuOtherField.ColumnName + ": this.selectTypeIndex === -1 ? null : this.selectTypeIndex");
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "},");
            }
            else
            {
                if (codeColumn.MenuPage != null)
                {
                    // In the flat form, '' rather than null marks an unselected menu filter.
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + codeColumn.MenuPage.ColumnName + ": this.activeType === -1 ? '' : this.activeType,");
                }
                if (codeColumn.MenuDate != null)
                {
                    for (int i = 0; i < codeColumn.MenuDate.Count; i++)
                    {
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + codeColumn.MenuDate[i].ColumnName + ": this.searchTime[" + i + "],");
                    }
                }
                if (codeColumn.MenuOtherField != null)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + codeColumn.MenuOtherField.ColumnName + ": this.selectTypeIndex === -1 ? '' : this.selectTypeIndex,");
                }
            }
            // Paging keys are always sent at the top level; for type 5 they sit beside
            // SearchParameter, not inside it.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + $"pageIndex: this.pageData.pageIndex,");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + $"pageSize: this.pageData.pageSize,");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "}).then(res => {");
            // A missing or 0 Result_Code, or one not loosely equal to 100, counts as failure and
            // clears the list at once. Because the comparison is !=, a string "100" also counts as
            // success.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "if (!res.Result_Code || res.Result_Code != 100) {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "this.pageData.isLoading = false");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "this.pageList = []");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "} else {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "//筛选数据（请根据实际业务修改）");
            // The emitted filter keeps every row; the commented lines in the output show where
            // row-level filtering by activeType can be added.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "let list = res.Result_Data.List.filter(p => {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "//if (this.activeType == 1) {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "//return p.CHECKACCOUNT_DESC.length == 0");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "//} else if (this.activeType == 2) {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "//return p.CHECKACCOUNT_DESC.length > 0");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "//} else {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "return true");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "//}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "})");
            // Page 1 replaces pageList, later pages append to it, and an empty page leaves it
            // unchanged. For example, with pageSize 10, page 1 returns 10 rows and isEnd stays
            // false; page 2 returns 3 rows, so pageList grows to 13 and isEnd becomes true, which
            // stops loadMore from requesting again.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "if (list.length > 0) {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "if (this.pageData.pageIndex == 1) {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "this.pageList = list");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "} else {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(8) + "this.pageList = [...this.pageList, ...list]");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "if (list.length < this.pageData.pageSize) { // 返回条数小于每页条数");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(7) + "this.pageData.isEnd = true");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "this.$forceUpdate()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "}");
            // hideLoading runs on both branches. isLoading is cleared 500 ms later through the
            // captured _this, because a plain function callback gets its own this, so the no-data
            // view appears only after that delay.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "uni.hideLoading()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "let _this = this");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "setTimeout(function() {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "_this.pageData.isLoading = false");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "}, 500)");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "})");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "/**");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " * 加载下一页");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " */");
            // loadMore serves onReachBottom. It raises pageIndex only while isEnd is false, so
            // scrolling past the last page sends no request.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "loadMore() {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "if (!this.pageData.isEnd) {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "this.pageData.pageIndex += 1");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "this.getList()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "/**");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " * 绑定信息卡片点击跳转页面");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " * @param {Object} item");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " */");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "goDetail(item) {");
            // The query string is assembled as a JavaScript expression. For args (id, ID) and
            // (start, searchTime[0]), the first pass gives id=' + item.ID and the second appends +
            // '&start=' + this.searchTime[0]. Prefixed with the opening quote below, the output is
            // '/pages/X/detail?id=' + item.ID + '&start=' + this.searchTime[0].
            string detailPageArgs = "";
            if (codeColumn.DetailPageArgs != null && codeColumn.DetailPageArgs.Count > 0)
            {
                for (int i = 0; i < codeColumn.DetailPageArgs.Count; i++)
                {
                    DataField datafield = codeColumn.DetailPageArgs[i];
                    string paramsName = datafield.ParamsName;
                    // Column names starting with searchTime[ are read from the page, which lets
                    // the current range be passed along; every other name is read from the tapped
                    // row item.
                    string columnName = (datafield.ColumnName.StartsWith("searchTime[") ? "this." : "item.") + datafield.ColumnName;
                    // The separator + '& is added only when something has already been appended,
                    // so the first pair goes straight after '?'.
                    detailPageArgs += (string.IsNullOrWhiteSpace(detailPageArgs) ? "" : " + '&") + paramsName + "=' + " + columnName;
                }
            }
            // With no DetailPageArgs the literal 'detail?' is closed directly; otherwise the
            // expression built above supplies the closing quotes. The folder is
            // InterfaceController, so the output of GetVueDetailPage must live at
            // pages/<InterfaceController>/detail.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + $"this.$util.toNextRoute('navigateTo', '/pages/{codeColumn.InterfaceController}/detail?" + (detailPageArgs == "" ? "'" : detailPageArgs) + ")");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
            // reloadList empties pageList before refetching, so the old cards disappear at once;
            // onPullDownRefresh, onShow and searchList keep the existing rows while their request
            // runs.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "reloadList() {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.showPop = false");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.pageData.pageIndex = 1");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "uni.showLoading({");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "title: '正在加载'");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "})");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.pageData.isLoading = true");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.pageData.isEnd = false");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.pageList = []");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.getList()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.$forceUpdate()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "closePop() {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.showPop = false");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "handleClick(item) {//顶部菜单标签点击事件");
            // Only the id-99 entry opens the popup. Any other entry filters immediately, by
            // setting activeType and running reloadList.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "if (item.id == 99) {//标签 id=99 代表点击了更多筛选");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "this.showPop = true");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "} else {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "this.activeType = item.id");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "this.reloadList()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "bindPartChange(item) {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.selectTypeIndex = item.typeId");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");

            //绑定枚举值请求
            if (!string.IsNullOrWhiteSpace(codeColumn.CardEnumField))
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "// 获取数据异常类型枚举");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "async getType() {");
                string[] enumFields = codeColumn.CardEnumField.Split(',');
                foreach (string field in enumFields)
                {
                    // Each call is awaited in turn. The raw entry, spaces included, is sent as
                    // FieldExplainField, and the result is stored under this.<GetLUName name>,
                    // which the template passes to every card.
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this." + CommonHelper.GetLUName(field) + " = await this.$util.getFieldEnumByField({");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "FieldExplainField: '" + field + "'");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "})");
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "}");
            }
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
            //触发下拉刷新
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "onPullDownRefresh() {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "uni.showLoading({");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "title: '正在加载'");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "})");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "this.pageData.pageIndex = 1");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "this.pageData.isLoading = true");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "this.pageData.isEnd = false");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "this.getList()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "setTimeout(function() {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "uni.stopPullDownRefresh()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "}, 1000)");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "//页面滑动到底部");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "onReachBottom() {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "//加载下一页数据");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "this.loadMore()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "//页面打开");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "onShow() {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "let _this = this");
            // onShow refetches page 1 only when the vuex flag is set, then clears the flag through
            // the mutation so that the next show does not refetch again.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "if (this.reloading) {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "uni.showLoading({");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "title: '正在加载'");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "})");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.pageData.isLoading = true");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.pageData.pageIndex = 1");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.pageData.isEnd = false");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.getList()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.shouldReLoadingList(false)");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "//页面加载");
            // onLoad fetches the first page and, when CardEnumField is set, the enum tables.
            // Neither call is awaited, so the two requests run in parallel.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "onLoad() {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "uni.showLoading({");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "title: '正在加载'");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "})");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "this.pageData.isLoading = true");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "this.getList()");
            if (!string.IsNullOrWhiteSpace(codeColumn.CardEnumField))
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "this.getType()");
            }
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "//页面关闭");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "onUnload() {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "this.$util.addUserBehavior()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine("</script>");//结束
        }
        /// <summary>
        /// 编列页面 样式代码
        /// </summary>
        /// <param name="stringBuilder">文本拼接对象</param>
        private static void BuildIndexStyle(StringBuilder stringBuilder)
        {
            // Fixed stylesheet for the classes that BuildIndexTemplate emits; scoped keeps them
            // inside this page component.
            stringBuilder.AppendLine("<style scoped>");//开始
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".menu-list {/* 顶部菜单样式 */");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "width: 100%;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "background-color: #fff;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "flex-wrap: wrap;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".moduleTitle {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "text-align: left;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "margin: 16rpx 0 0 24rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "font-weight: 700;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "font-size: 30rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "padding: 24rpx 0 12rpx 0;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".popbtn {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "width: 639rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "height: 80rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "line-height: 80rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "color: #fff;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "font-size: 28rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "background: #5b96e9;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "border-radius: 8rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "margin: 48rpx auto 24rpx auto;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".screen-box {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "background-color: #fff;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "padding: 0 0rpx;");
            // screen-box is sticky at the top with z-index 1, so the top menu, which carries this
            // class, stays visible while the list scrolls.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "position: sticky;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "top: 0;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "z-index: 1;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".screen-box .screen-unit {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "display: flex;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "align-items: center;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "width: auto;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "padding: 0 0rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "line-height: 3;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".screen-box text {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "line-height: 3;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".tag-item {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "width: 150rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "height: 66rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "background: #ffffff;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "border: 1rpx solid #efefef;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "border-radius: 8rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "color: #808D97;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "font-size: 24rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "text-align: center;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "line-height: 64rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "margin: 24rpx 0 24rpx 24rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            // actived is the class the date tags bind when their index equals dateIndex.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".tag-item.actived {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "background: #e8f3fd;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "border: 1rpx solid #e8f3fd;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "color: #4D95F0;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".padding-bottom {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "padding-bottom: 24rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".round {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "border-radius: 50%;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".menu {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "text-align: center;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "min-width: 185rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "padding: 24rpx 0;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".menuName {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "color: #120E2B;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "font-size: 24rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "text-align: center;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "margin-top: 16rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".menu-image {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "padding: 12rpx 8rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "height: 80rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "box-sizing: border-box;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "margin: 0 auto;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "text-align: center;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".menu-image image {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "max-width: 100%;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "max-height: 100%;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine("</style>");//结束
        }
        /// <summary>
        /// 生成列表卡片组件代码
        /// </summary>
        /// <param name="codeColumn">代码生成器参数</param>
        /// <returns></returns>
        public static StringBuilder GetVueListUnit(CodeColumnModel codeColumn)
        {
            // Same three-section layout as GetVueIndexPage, except that the style section also
            // reads codeColumn for the card border color.
            StringBuilder stringBuilder = new StringBuilder();
            //模板
            BuildListUnitTemplate(stringBuilder, codeColumn);
            stringBuilder.AppendLine("");
            //脚本
            BuildListUnitScript(stringBuilder, codeColumn);
            stringBuilder.AppendLine("");
            //样式
            BuildListUnitStyle(stringBuilder, codeColumn);
            return stringBuilder;
        }
        /// <summary>
        /// 编列卡片列表组件 模板
        /// </summary>
        /// <param name="stringBuilder">文本拼接对象</param>
        /// <param name="codeColumn">页面生成参数</param>
        private static void BuildListUnitTemplate(StringBuilder stringBuilder, CodeColumnModel codeColumn)
        {
            stringBuilder.AppendLine("<template>"); //开始
            // The whole card is tappable and emits goDetail. v-if on item stops the card from
            // rendering before a row has been supplied.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "<view class=\"card cardBorder\" @tap='goDetail' v-if=\"item\">");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 卡片第一行数据 -->");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<view class=\"uni-flex jc-between\">");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 左侧 -->");
            // When FirstLeftFiled is null, an empty contentName element is still emitted so the
            // first row always starts with a left element.
            if (codeColumn.FirstLeftFiled != null)
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- " + codeColumn.FirstLeftFiled.ColumnComment + " -->");
                //绑定数据
                BindCardField(stringBuilder, codeColumn.FirstLeftFiled, "p", " class=\"contentName\"", "", "item");
            }
            else
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<p class=\"contentName\"></p>");
            }
            if (codeColumn.FirstRightField != null)
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 右侧 -->");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- " + codeColumn.FirstRightField.ColumnComment + " -->");
                //绑定数据
                BindCardField(stringBuilder, codeColumn.FirstRightField, "text", " class=\"typeText\"", "", "item");
            }
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "</view>");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 卡片第一行角标 -->");
            // BadgeColor is inserted unquoted into the inline style as given. The badge shows i+1,
            // so the first card reads 1.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<view class=\"content-index\" style=\"background-color:"+codeColumn.BadgeColor+ "\">{{i+1}}</view>");

            // The second row is emitted only if at least one of its fields is set; a missing left
            // side is then replaced by an empty text element.
            if (codeColumn.SecondLeftField != null || codeColumn.SecondRightField != null)
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 卡片第二行数据 -->");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<view class=\"uni-flex jc-between\">");

                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 左侧 -->");
                if (codeColumn.SecondLeftField != null)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- " + codeColumn.SecondLeftField.ColumnComment + " -->");
                    //绑定数据
                    BindCardField(stringBuilder, codeColumn.SecondLeftField, "text", " class=\"content-type-text\"", "", "item");
                }
                else
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<text class=\"content-type-text\"></text>");
                }
                if (codeColumn.SecondRightField != null)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 右侧 -->");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- " + codeColumn.SecondRightField.ColumnComment + " -->");
                    //绑定数据
                    BindCardField(stringBuilder, codeColumn.SecondRightField, "text", " class=\"content-type-text\"", "", "item");
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "</view>");
            }

            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 卡片第三行数据 -->");
            // The third row is always emitted, even when MiddleField, MiddleSubField and
            // MiddleRightField are all empty.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<view class=\"uni-flex content-box-cashpay\">");
            if (codeColumn.MiddleField != null)
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 中间 -->");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- " + codeColumn.MiddleField.ColumnComment + " -->");
                //绑定数据
                BindCardField(stringBuilder, codeColumn.MiddleField, "text", " class=\"content-price\"", "", "item");
            }
            if (!string.IsNullOrWhiteSpace(codeColumn.MiddleSubField))
            {
                // MiddleSubField is static text written into the markup as is, not a data binding,
                // so every card shows the same text.
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<text style=\"font-size: 24upx;\">" + codeColumn.MiddleSubField + "</text>");
            }
            if (codeColumn.MiddleRightField != null)
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 右侧 -->");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- " + codeColumn.MiddleRightField.ColumnComment + " -->");
                //绑定数据
                BindCardField(stringBuilder, codeColumn.MiddleRightField, "text", " class=\"other-coast\"", "", "item");
            }
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "</view>");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 分割线 -->");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<view class=\"bb1\"></view>");

            if (codeColumn.ForthLeftTopField != null || codeColumn.ForthRightTopField != null)
            {
                // Builds the row's visibility test. With both fields set (A left, B right) it
                // gives item.A || item.B; with only the left it gives item.A; with only the right
                // it gives item.B.
                string columnNames = codeColumn.ForthLeftTopField != null ? "item." + codeColumn.ForthLeftTopField.ColumnName + (codeColumn.ForthRightTopField != null ? " || item." + codeColumn.ForthRightTopField.ColumnName : "") : "item." + codeColumn.ForthRightTopField.ColumnName;
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 卡片第四行顶部数据 -->");
                // v-if hides the whole row for a record whose configured fields in this row are
                // all falsy, which includes 0 and the empty string.
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<view class=\"uni-flex jc-between align-center\" v-if=\"" + columnNames + "\">");

                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 左侧 -->");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<view class=\"uni-flex align-top\">");
                if (codeColumn.ForthLeftTopField != null)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- " + codeColumn.ForthLeftTopField.ColumnComment + " -->");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<!-- 圆点 -->");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<text class=\"G-icon A-icon\"></text>");
                    //绑定数据
                    BindCardField(stringBuilder, codeColumn.ForthLeftTopField, "span", " class=\"content-span\"", codeColumn.ForthLeftTopField.ColumnComment + "：", "item");
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "</view>");
                if (codeColumn.ForthRightTopField != null)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 右侧 -->");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- " + codeColumn.ForthRightTopField.ColumnComment + " -->");
                    //绑定数据
                    BindCardField(stringBuilder, codeColumn.ForthRightTopField, "text", " class=\"content-span lh15\"", "", "item");
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "</view>");
            }
            if (codeColumn.ForthLeftMiddleField != null || codeColumn.ForthRightMiddleField != null)
            {
                // Same visibility rule as the top block, applied to the middle pair.
                string columnNames = codeColumn.ForthLeftMiddleField != null ? "item." + codeColumn.ForthLeftMiddleField.ColumnName + (codeColumn.ForthRightMiddleField != null ? " || item." + codeColumn.ForthRightMiddleField.ColumnName : "") : "item." + codeColumn.ForthRightMiddleField.ColumnName;
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 卡片第四行中间数据 -->");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<view class=\"uni-flex jc-between\" v-if=\"" + columnNames + "\">");

                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 左侧 -->");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<view class=\"uni-flex align-top\">");
                if (codeColumn.ForthLeftMiddleField != null)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- " + codeColumn.ForthLeftMiddleField.ColumnComment + " -->");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<!-- 圆点 -->");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<p class=\"B-icon A-icon\"></p>");
                    //绑定数据
                    BindCardField(stringBuilder, codeColumn.ForthLeftMiddleField, "span", " class=\"content-span\"", codeColumn.ForthLeftMiddleField.ColumnComment + "：", "item");
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "</view>");
                if (codeColumn.ForthRightMiddleField != null)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 右侧 -->");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- " + codeColumn.ForthRightMiddleField.ColumnComment + " -->");
                    //绑定数据
                    BindCardField(stringBuilder, codeColumn.ForthRightMiddleField, "text", " class=\"content-span lh15\"", "", "item");
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "</view>");
            }
            if (codeColumn.ForthLeftBottomField != null || codeColumn.ForthRightBottomField != null)
            {
                // Same visibility rule again, for the bottom pair; only the dot's class differs
                // between the three blocks.
                string columnNames = codeColumn.ForthLeftBottomField != null ? "item." + codeColumn.ForthLeftBottomField.ColumnName + (codeColumn.ForthRightBottomField != null ? " || item." + codeColumn.ForthRightBottomField.ColumnName : "") : "item." + codeColumn.ForthRightBottomField.ColumnName;
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 卡片第四行底部数据 -->");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<view class=\"uni-flex jc-between\" v-if=\"" + columnNames + "\">");

                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 左侧 -->");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<view class=\"uni-flex align-top\">");
                if (codeColumn.ForthLeftBottomField != null)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- " + codeColumn.ForthLeftBottomField.ColumnComment + " -->");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<!-- 圆点 -->");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<p class=\"G-icon A-icon\"></p>");
                    //绑定数据
                    BindCardField(stringBuilder, codeColumn.ForthLeftBottomField, "span", " class=\"content-span\"", codeColumn.ForthLeftBottomField.ColumnComment + "：", "item");
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "</view>");
                if (codeColumn.ForthRightBottomField != null)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 右侧 -->");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- " + codeColumn.ForthRightBottomField.ColumnComment + " -->");
                    //绑定数据
                    BindCardField(stringBuilder, codeColumn.ForthRightBottomField, "text", " class=\"content-span lh15\"", "", "item");
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "</view>");
            }

            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "</view>");
            stringBuilder.AppendLine("</template>");//结束
        }
        /// <summary>
        /// 编列列表卡片组件 脚本代码
        /// </summary>
        /// <param name="stringBuilder">文本拼接对象</param>
        /// <param name="codeColumn">页面生成参数</param>
        private static void BuildListUnitScript(StringBuilder stringBuilder, CodeColumnModel codeColumn)
        {
            stringBuilder.AppendLine("<script>");//开始
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "export default {");//补充

            // item and i are required props supplied by the index page's v-for. Each CardEnumField
            // entry adds an optional Object prop under its GetLUName name, the same name that
            // BindCardField uses for the enum lookup.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "props: {//这里存放接收到的父级数据");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "item: {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "type: Object,");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "required: true");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "i: {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "type: Number,");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "required: true");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
            //绑定枚举值字段名称
            if (!string.IsNullOrWhiteSpace(codeColumn.CardEnumField))
            {
                string[] enumFields = codeColumn.CardEnumField.Split(',');
                foreach (string field in enumFields)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + CommonHelper.GetLUName(field) + ": {");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "type: Object,");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "required: false");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
                }
            }
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "data() {//这里存放组件私有数据");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "return {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "computed: {},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "methods: {//方法集合");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "goDetail() {");
            // goDetail forwards the bound row to the parent's @goDetail listener.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this.$emit('goDetail', this.item)");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
            // dateEmpty formats a value through $util.cutDate in YYYY/MM/DD form.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "dateEmpty(v) {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "return this.$util.cutDate(v, 'YYYY/MM/DD')");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine("</script>");//结束
        }
        /// <summary>
        /// 编列列表卡片组件 样式代码
        /// </summary>
        /// <param name="stringBuilder">文本拼接对象</param>
        /// <param name="codeColumn">页面生成参数</param>
        private static void BuildListUnitStyle(StringBuilder stringBuilder, CodeColumnModel codeColumn)
        {
            stringBuilder.AppendLine("<!-- 注意：style样式增加scoped私有属性标记后，组件样式不能在引用的地方进行修改 -->");
            stringBuilder.AppendLine("<style scoped>");//开始
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "@import url('/common/css/listUnit.css');");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".cardBorder {/* 卡片边框颜色 */");
            // CardBorderColor becomes the box-shadow color of cardBorder, a class that every
            // card's root element carries.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "box-shadow: 0 0px 6rpx " + codeColumn.CardBorderColor + ";");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".content-box-cashpay {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "position: relative;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".other-coast {/* 标签渐变背景色 */");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "color: #D1A271;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "background: linear-gradient(to top, #EBDDCF, #FCFBF8);");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "border-radius: 6rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "font-size: 20rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "padding: 0 10rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "margin-left: 16rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "margin-top: 3rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "position: absolute;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "right: 0rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "bottom: 30rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine("</style>");//结束
        }
        /// <summary>
        /// 生成详情页面代码
        /// </summary>
        /// <param name="codeColumn">代码生成器参数</param>
        /// <returns></returns>
        public static StringBuilder GetVueDetailPage(CodeColumnModel codeColumn)
        {
            // Same three-section layout; the detail style section is fixed and does not read
            // codeColumn.
            StringBuilder stringBuilder = new StringBuilder();
            //模板
            BuildDetailTemplate(stringBuilder, codeColumn);
            stringBuilder.AppendLine("");
            //脚本
            BuildDetailScript(stringBuilder, codeColumn);
            stringBuilder.AppendLine("");
            //样式
            BuildDetailStyle(stringBuilder);
            return stringBuilder;
        }
        /// <summary>
        /// 编列详情页面 模板
        /// </summary>
        /// <param name="stringBuilder">文本拼接对象</param>
        /// <param name="codeColumn">页面生成参数</param>
        private static void BuildDetailTemplate(StringBuilder stringBuilder, CodeColumnModel codeColumn)
        {
            stringBuilder.AppendLine("<template>"); //开始
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "<view class=\"page-body\">");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 顶部信息卡片 -->");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<view class=\"card-header\">");
            // Each header row appears only if one of its two fields is set. Fields render against
            // dataDetail with startIndex 1, so their spans sit one level under the row view.
            if (codeColumn.DetailTopLeftField != null || codeColumn.DetailTopRightField != null)
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 顶部信息卡片第一行 -->");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<view class=\"uni-flex ai-center jc-between fs12\">");
                if (codeColumn.DetailTopLeftField != null)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<!-- 左侧 -->");
                    BindCardField(stringBuilder, codeColumn.DetailTopLeftField, "span", "", codeColumn.DetailTopLeftField.ColumnComment + "：", "dataDetail",1);
                }
                if (codeColumn.DetailTopRightField != null)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<!-- 右侧 -->");
                    BindCardField(stringBuilder, codeColumn.DetailTopRightField, "span", "", codeColumn.DetailTopRightField.ColumnComment + "：", "dataDetail", 1);
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "</view>");
            }
            if (codeColumn.DetailBottomLeftField != null || codeColumn.DetailBottomRightField != null)
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 顶部信息卡片第二行 -->");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<view class=\"uni-flex ai-center jc-between fs12\">");
                if (codeColumn.DetailBottomLeftField != null)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<!-- 左侧 -->");
                    BindCardField(stringBuilder, codeColumn.DetailBottomLeftField, "span", "", codeColumn.DetailBottomLeftField.ColumnComment + "：", "dataDetail", 1);
                }
                if (codeColumn.DetailBottomRightField != null)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<!-- 右侧 -->");
                    BindCardField(stringBuilder, codeColumn.DetailBottomRightField, "span", "", codeColumn.DetailBottomRightField.ColumnComment + "：", "dataDetail", 1);
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "</view>");
            }
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "</view>");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 详情信息 -->");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<view class=\"modle-title\">");
            // EditorTitle is written as literal text into the section heading.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<h2>"+ codeColumn.EditorTitle + "</h2>");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "</view>");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<!-- 详情信息卡片 -->");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "<view class=\"content-detail-box main-card ino-flex ai-center uni-column\">");
            // Rows come from the DetailPage table. DataTable.Select keeps only rows whose ShowList
            // is 1 and sorts them by ColumnIndex, then INTERFACEMODEL_INDEX, then
            // INTERFACEMODEL_ID, which becomes the on-screen order. A null or empty table leaves
            // the card body empty.
            if (codeColumn.DetailPage!=null&&codeColumn.DetailPage.Rows.Count > 0)
            {
                DataRow[] dataRows = codeColumn.DetailPage.Select("ShowList = 1", "ColumnIndex,INTERFACEMODEL_INDEX,INTERFACEMODEL_ID");
                // EveryLineCount 1 puts one field on each line; any other value, 0 included, falls
                // through to the two-column layout.
                if (codeColumn.EveryLineCount == 1)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 单列样式 -->");
                    foreach (DataRow dataRow in dataRows)
                    {
                        // The label is the comment cut at the first ASCII or full-width opening
                        // parenthesis; for example, 'Area(m2)' becomes 'Area', and a comment
                        // without a parenthesis is used whole.
                        string showName = dataRow["INTERFACEMODEL_COMMENT"].ToString().Split('(')[0].Split('（')[0];
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + $"<!-- {dataRow["INTERFACEMODEL_COMMENT"]} -->");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<view class=\"cellTopStyle\">");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<span class=\"fourth-name\">" + showName + "：</span>");
                        // Single-column values use BindDetailField's default indent and no extra
                        // span style.
                        BindDetailField(stringBuilder, dataRow, "dataDetail", "");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "</view>");
                    }
                }
                else
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<!-- 双列样式 -->");
                    // Rows are taken two at a time. With five rows, i is 0 (rows 0 and 1), then 2
                    // (rows 2 and 3), then 4, where the i + 1 < Length check fails and row 4 is
                    // emitted alone.
                    for (int i = 0; i < dataRows.Length; i += 2)
                    {
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "<view class=\"cellTopStyle\">");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<view class=\"cellTopStyle\">");
                        DataRow dataRow1 = dataRows[i];
                        string showName1 = dataRow1["INTERFACEMODEL_COMMENT"].ToString().Split('(')[0].Split('（')[0];
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "<span class=\"fourth-name\">" + showName1 + "：</span>");
                        // startIndex 1 indents the value one level deeper to match the extra
                        // nested view, and the right margin separates the two columns.
                        BindDetailField(stringBuilder, dataRow1, "dataDetail", " style=\"margin-right:15px\"",1);
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "</view>");
                        if (i + 1 < dataRows.Length)
                        {
                            DataRow dataRow2 = dataRows[i + 1];
                            string showName2 = dataRow2["INTERFACEMODEL_COMMENT"].ToString().Split('(')[0].Split('（')[0];
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "<view class=\"cellTopStyle\">");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "<span class=\"fourth-name\">" + showName2 + "：</span>");
                            BindDetailField(stringBuilder, dataRow2, "dataDetail", " style=\"margin-right:15px\"",1);
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "</view>");
                        }
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "</view>");
                    }
                }
            }
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "</view>");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "</view>");
            stringBuilder.AppendLine("</template>");//结束
        }

        /// <summary>
        /// Emits one detail value from a DetailPage row, which must provide the ENUM_FIELD,
        /// DATE_FIELD, INTERFACEMODEL_FORMAT and INTERFACEMODEL_NAME columns. An enum lookup wins
        /// over everything; next come date fields with their format; then numeric format 1; and
        /// every other value falls back to value || ''. Each branch returns after writing, so
        /// exactly one span is emitted per call.
        /// </summary>
        public static void BindDetailField(StringBuilder stringBuilder, DataRow drdetailPage, string detailObj, string spanStyle,int StartIndex=0)
        {
            if (!string.IsNullOrWhiteSpace(drdetailPage["ENUM_FIELD"].ToString()))
            {
                // In these interpolated strings, {{ and }} produce single braces, so {{{{ prints
                // the two braces of a Vue mustache. With detailObj dataDetail and name AREA this
                // emits <span>{{dataDetail.AREA !== null ? and, on the next line,
                // <table>[dataDetail.AREA] : ''}}</span>.
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4 + StartIndex) + $"<span{spanStyle}>{{{{{detailObj}.{drdetailPage["INTERFACEMODEL_NAME"]} !== null ?");
                // The table name is GetLUName of ENUM_FIELD, so for the lookup to find data, that
                // field must also be listed in DetailEnumField, which declares and loads the
                // table.
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5 + StartIndex) + CommonHelper.GetLUName(drdetailPage["ENUM_FIELD"].ToString()) + $"[{detailObj}.{drdetailPage["INTERFACEMODEL_NAME"]}] : ''}}}}</span>");
                return;
            }
            if (drdetailPage["DATE_FIELD"].ToString() == "1")
            {
                // For date fields, format 1 passes the stringified value through
                // $util.changeStringToDate; format 2 replaces the first 'T' with a space; any
                // other format prints the value or ''. Falsy values render '' in all three cases.
                if (drdetailPage["INTERFACEMODEL_FORMAT"].ToString() == "1")
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4 + StartIndex) + $"<span{spanStyle}>{{{{{detailObj}.{drdetailPage["INTERFACEMODEL_NAME"]} ?");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(5 + StartIndex) + $"this.$util.changeStringToDate(" + $"{detailObj}.{drdetailPage["INTERFACEMODEL_NAME"]}.toString()) : ''}}}}</span>");
                    return;
                }
                else if (drdetailPage["INTERFACEMODEL_FORMAT"].ToString() == "2")
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4 + StartIndex) + $"<span{spanStyle}>{{{{{detailObj}.{drdetailPage["INTERFACEMODEL_NAME"]} ? " +
                        $"{detailObj}.{drdetailPage["INTERFACEMODEL_NAME"]}.replace('T',' ') : ''}}}}</span>");
                    return;
                }
                else
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4 + StartIndex) + $"<span{spanStyle}>{{{{{detailObj}.{drdetailPage["INTERFACEMODEL_NAME"]} || ''}}}}</span>");
                    return;
                }
            }
            // Outside dates, format 1 tests !== null instead of using ||, so a numeric 0 still
            // shows as 0, whereas the fallback value || '' prints 0 as empty.
            if (drdetailPage["INTERFACEMODEL_FORMAT"].ToString() == "1")
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4 + StartIndex) + $"<span{spanStyle}>{{{{{detailObj}.{drdetailPage["INTERFACEMODEL_NAME"]} !== null ?");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5 + StartIndex) + $"{detailObj}.{drdetailPage["INTERFACEMODEL_NAME"]} : ''}}}}</span>");
                return;
            }
            else
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4 + StartIndex) + $"<span{spanStyle}>{{{{{detailObj}.{drdetailPage["INTERFACEMODEL_NAME"]} || ''}}}}</span>");
            }
        }
        /// <summary>
        /// 编列详情页面 脚本代码
        /// </summary>
        /// <param name="stringBuilder">文本拼接对象</param>
        /// <param name="codeColumn">页面生成参数</param>
        private static void BuildDetailScript(StringBuilder stringBuilder, CodeColumnModel codeColumn)
        {
            // The detail script holds the route parameters, a loading flag, optional enum tables
            // and the fetched record, and onLoad drives the whole flow.
            stringBuilder.AppendLine("<script>");//开始
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "import {mapGetters,mapMutations} from 'vuex'");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "export default {");//补充
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "data() {");//补充
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "return {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "pageData: {");
            // pageData is replaced wholesale by the route's option object in onLoad, so these two
            // keys only exist until then.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "type: null,");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "id: null");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "loading: true,");
            //绑定枚举值字段名称
            if (!string.IsNullOrWhiteSpace(codeColumn.DetailEnumField))
            {
                // DetailEnumField is independent of CardEnumField. Each entry gets its own null
                // slot, which getType fills, and BindDetailField's enum lookups read that slot by
                // GetLUName name.
                string[] enumFields = codeColumn.DetailEnumField.Split(',');
                foreach (string field in enumFields)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + CommonHelper.GetLUName(field) + ": null,");
                }
            }
            // dataDetail starts as an empty object, so the template's property reads have an
            // object to work on before the response arrives.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "dataDetail: {},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "methods: {");//补充
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "...mapMutations(['shouldReLoadingList']),");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "/**");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " * 调用接口获取数据详情");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " * ");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " * Api接口地址：" + codeColumn.InterfaceDomainName + codeColumn.InterfaceDetailRoute);
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + " */");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "getDetail(option) {");
            // The detail request always uses $webGetTest, whatever InterfaceAcceptVerbs holds. Its
            // URL is InterfaceDomainName directly followed by InterfaceDetailRoute.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + $"this.$request.$webGetTest(\"" + codeColumn.InterfaceDomainName + codeColumn.InterfaceDetailRoute + "\", {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "//这里设置接口参数");
            if (codeColumn.DetailPageArgs != null && codeColumn.DetailPageArgs.Count > 0)
            {
                for (int i = 0; i < codeColumn.DetailPageArgs.Count; i++)
                {
                    string paramsName = codeColumn.DetailPageArgs[i].ParamsName;
                    // Each DetailPageArgs entry sends option.<ParamsName> under the same key,
                    // reading back the query parameter that the list page's goDetail appended; for
                    // example, id=... in the route becomes id: option.id here.
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + $"{paramsName}: option.{paramsName},");
                }
            }
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "})");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + ".then(res => {");
            // Loading ends before the result check, so a failed call also closes the spinner. Any
            // Result_Code other than numeric 100 (strict comparison) returns early and leaves
            // dataDetail as the empty object from data().
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "uni.hideLoading()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "this.loading = false");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "if (res.Result_Code !== 100) {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(6) + "return");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "}");
            // Response types 2 and 4 return a list, whose first element becomes dataDetail, or {}
            // when the list is empty; any other type assigns Result_Data directly.
            if (codeColumn.InterfaceDetailResponseType == 2 || codeColumn.InterfaceDetailResponseType == 4)
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "this.dataDetail = res.Result_Data.List.length > 0 ? res.Result_Data.List[0] : {}");
            }
            else
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "this.dataDetail = res.Result_Data");
            }
            stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "})");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "},");

            //绑定枚举值请求
            if (!string.IsNullOrWhiteSpace(codeColumn.DetailEnumField))
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "// 获取数据异常类型枚举");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "async getType() {");
                string[] enumFields = codeColumn.DetailEnumField.Split(',');
                foreach (string field in enumFields)
                {
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "this." + CommonHelper.GetLUName(field) + " = await this.$util.getFieldEnumByField({");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(5) + "FieldExplainField: '" + field + "'");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4) + "})");
                }
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "}");
            }
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "},");

            //页面加载
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "onLoad(option) {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "uni.showLoading()");
            // option holds the query parameters of the route opened by the list page's goDetail.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "this.pageData = option");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "this.loading = true");
            if (!string.IsNullOrWhiteSpace(codeColumn.DetailEnumField))
            {
                // getType is started before getDetail but not awaited, so the enum tables and the
                // record load in parallel.
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "this.getType()");
            }
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "this.getDetail(option)");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(3) + "this.$forceUpdate()");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "}");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine("</script>");//结束
        }
        /// <summary>
        /// 编列详情页面 样式代码
        /// </summary>
        /// <param name="stringBuilder">文本拼接对象</param>
        private static void BuildDetailStyle(StringBuilder stringBuilder)
        {
            // Fixed stylesheet for the detail page classes that BuildDetailTemplate emits, scoped
            // to this component.
            stringBuilder.AppendLine("<style scoped>");//开始
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".page-body {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "min-height: 100%;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "padding: 40rpx 25rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "background-color: #fff;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "box-sizing: border-box;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "padding-bottom: 196rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".card-header {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "border-radius: 10rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "margin: 0 26rpx 22rpx 26rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "background: linear-gradient(to right, #8998bb 0%, #a9b5d2 100%);");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "color: #FFFFFF;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "padding: 24rpx 16rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".card-header h3 {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "padding-bottom: 10rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "font-size: 30rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".card-header .fs12>text {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "font-size: 24rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".cellTopStyle {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "line-height: 45rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "width: 100%;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "display: flex;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "align-items: center; /* 上下对齐 */");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "justify-content: space-between; /* 两端对齐 */");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            // fourth-name keeps labels on one line, between 120 and 140 rpx wide, so the values in
            // a cell line up.
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".fourth-name {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "min-width: 120rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "max-width: 140rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "color: #ADB2BF;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "font-size: 26rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "white-space: nowrap;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".modle-title {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "color: #000;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "padding: 36rpx 30rpx 24rpx 30rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "font-size: 26rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "display: flex;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "align-items: center;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "justify-content: space-between;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".modle-title h2 {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "font-weight: bolder;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");

            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + ".content-detail-box {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "margin: 0 26rpx 22rpx 26rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "background: #ffffff;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "border-radius: 8rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "box-shadow: 0rpx 2rpx 8rpx 0rpx rgba(231, 231, 231, 0.67);");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "overflow: hidden;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "position: relative;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "padding: 10rpx 30rpx 16rpx 30rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "font-size: 26rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + ".content-detail-box span {");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(2) + "font-size: 26rpx;");
            stringBuilder.AppendLine(CommonHelper.GetTabChar(1) + "}");
            stringBuilder.AppendLine("</style>");//结束
        }
        /// <summary>
        /// 绑定信息卡片数据
        /// </summary>
        /// <param name="stringBuilder">文本拼接对象</param>
        /// <param name="dataField">字段设置信息</param>
        /// <param name="tagType">绑定标签类型</param>
        /// <param name="tagStyle">绑定样式</param>
        /// <param name="commentContent">绑定的注释</param>
        /// <param name="objName">绑定的对象</param>
        public static void BindCardField(StringBuilder stringBuilder, DataField dataField, string tagType, string tagStyle, string commentContent, string objName,int startIndex=0)
        {
            //绑定枚举值字段
            if (!string.IsNullOrWhiteSpace(dataField.EnumField))
            {
                // Enum fields take precedence. The value is used as a key into the table named by
                // GetLUName(EnumField), which must be one of the names declared from
                // CardEnumField, or from DetailEnumField for the detail header. With objName item
                // and ColumnName STATE, the output is {{item.STATE !== null ? <table>[item.STATE]
                // : ''}} across two lines.
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3 + startIndex) + $"<{tagType}{tagStyle}>{commentContent}{{{{{objName}.{dataField.ColumnName} !== null ?");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4 + startIndex) + CommonHelper.GetLUName(dataField.EnumField) + $"[{objName}.{dataField.ColumnName}] : ''}}}}</{tagType}>");
                return;
            }
            // ChangeDateField is checked before ColumnFormat, so a flagged field ignores its
            // format. A falsy value renders '', and any other value is stringified and passed
            // through $util.changeStringToDate.
            if (dataField.ChangeDateField)
            {
                stringBuilder.AppendLine(CommonHelper.GetTabChar(3 + startIndex) + $"<{tagType}{tagStyle}>{commentContent}{{{{{objName}.{dataField.ColumnName} ?");
                stringBuilder.AppendLine(CommonHelper.GetTabChar(4 + startIndex) + $"this.$util.changeStringToDate({objName}.{dataField.ColumnName}.toString()) : ''}}}}</{tagType}>");
                return;
            }
            // ColumnFormat 1 keeps zero visible by testing !== null. Format 2 substitutes '' for a
            // falsy value before replacing the first 'T' with a space, since String.replace with a
            // string pattern changes only the first match. Any other format prints the value or
            // ''.
            switch (dataField.ColumnFormat)
            {
                case 1: //数字
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3 + startIndex) + $"<{tagType}{tagStyle}>{commentContent}{{{{{objName}.{dataField.ColumnName} !== null ?");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(4 + startIndex) + $"{objName}.{dataField.ColumnName} : ''}}}}</{tagType}>");
                    break;
                case 2://日期格式
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3 + startIndex) + $"<{tagType}{tagStyle}>{commentContent}{{{{({objName}.{dataField.ColumnName} || '').replace('T',' ')}}}}</{tagType}>");
                    break;
                // The commentContent label is written before the mustache in every branch, so
                // callers pass an empty string when they want the value alone.
                default://默认
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(3 + startIndex) + $"<{tagType}{tagStyle}>{commentContent}{{{{{objName}.{dataField.ColumnName} || ''}}}}</{tagType}>");
                    break;
            }
        }
    }
}
