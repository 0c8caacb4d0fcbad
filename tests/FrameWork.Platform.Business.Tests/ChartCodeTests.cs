/*
 * Checks that chart code generation turns a chart setting into a React chart component's source
 * text. The setting holds request-parameter mappings and a parent-linked tree of configuration
 * entries. Inside a transaction the test registers a parent interface and a child route, passes
 * the setting to CHART.GetChartCode with the parent's id, and then matches fragments of the
 * generated text, from the imports down to the export line.
 */
using System.Collections.Generic;
using System.Text;
using SuperMap.RealEstate.FrameWork.Platform.Business;
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using SuperMap.RealEstate.ServiceModel;
using Xunit;

namespace FrameWork.Platform.Business.Tests
{
    /// <summary>
    /// 图表组件代码
    /// </summary>
    public class ChartCodeTests
    {
        /// <summary>
        /// Builds one configuration entry. A pid of -1 makes it top level, and any other pid names
        /// its parent entry. A nonzero array flag makes the entry render as a list whose child
        /// entries each become an object literal, as the annotations assertion expects.
        /// </summary>
        private static CHARTCONFIGModel Config(int id, int pid, string value, string subValue, string name, int? index, short array = 0)
        {
            return new CHARTCONFIGModel { CHARTCONFIG_ID = id, CHARTCONFIG_PID = pid, CHARTCONFIG_VALUE = value, CHARTCONFIG_SUBVALUE = subValue, CHARTCONFIG_NAME = name, CHARTCONFIG_INDEX = index, CHARTCONFIG_ARRAY = array };
        }

        /// <summary>
        /// Public because CodeBuilderTests stores this same setting as a session value. Height ends
        /// up in the card's body style, not in the config object. The data entry has an empty
        /// value, so it is replaced by the loading-guarded data expression. Legend has one child
        /// and becomes a nested object; annotations has two children and becomes an array.
        /// </summary>
        public static ChartSettingModel Setting(string interfaceId)
        {
            return new ChartSettingModel
            {
                InterfaceId = interfaceId,
                ParamsDataList = new List<ParamsDataModel>
                {
                    new ParamsDataModel { RequestParams = "STARTDATE", ChartParams = "StartDate", DataFormat = "string", ParamsComment = "开始日期" },
                    new ParamsDataModel { RequestParams = "AREA_CODE", ChartParams = "Area", DataFormat = "number", ParamsComment = "区域" },
                },
                ChartConfigList = new List<CHARTCONFIGModel>
                {
                    Config(1, -1, "height", "300", "高度", 0),
                    Config(2, -1, "xField", "'month'", "X轴", 1),
                    Config(3, -1, "data", "", "数据", 1),
                    Config(4, -1, "legend", "", "图例", 2),
                    Config(5, 4, "position", "'top'", "位置", 1),
                    Config(6, -1, "annotations", "", "标注", 3, 1),
                    Config(7, 6, "type", "'line'", "类型", 1),
                    Config(8, 6, "type", "'text'", "类型", 2),
                },
            };
        }

        [Fact]
        public void GetChartCode_WritesComponentWithRequestAndConfig()
        {
            string chart;
            using (Transaction transaction = new Transaction())
            {
                // The returned id becomes the child route's parent and is also the interface id
                // passed in the setting, so the generator reaches the child route through it.
                int host = Db.Insert(transaction, "INTERFACE", "INTERFACE_PID, INTERFACE_NAME, INTERFACE_ROUTE, INTERFACE_TYPE", "-1, '销售', 'api/Sales', 0");
                Db.Insert(transaction, "INTERFACE", "INTERFACE_PID, INTERFACE_NAME, INTERFACE_ROUTE, INTERFACE_TYPE, PARAMS_FORMAT", host + ", '获取列表【销售】', 'api/Sales/GetSalesList', 1, 5");
                StringBuilder code = new StringBuilder();
                // The expected service import getsaleslist is the child route's last segment in
                // lower case, and the component name ChartColumn is built from the chart type
                // passed here.
                CHART.GetChartCode(transaction, code, "Column", "销售统计", Setting(host.ToString()));
                // Removing carriage returns lets every expected fragment use only \n, whatever
                // line endings the generator writes.
                chart = code.ToString().Replace("\r", "");
            }

            Assert.StartsWith("import numeral from \"numeral\";\n", chart);
            Assert.Contains("import { Column } from '@ant-design/plots';\n\nimport { getsaleslist } from '../service';\n", chart);
            // Each parameter becomes an optional prop. The prop name is the lower-cased request
            // name, its type comes from DataFormat, and ParamsComment becomes a trailing comment.
            Assert.Contains("type ParamsProps = {\n    startdate?: string, // 开始日期\n    area?: number, // 区域\n}\n", chart);
            // The search parameters map each ChartParams key (StartDate, Area) back to its
            // lower-cased prop, so the same two names also appear in the effect's dependency list.
            Assert.Contains("const ChartColumn = ({ startdate, area }: ParamsProps) => {\n" +
                            "    const { run: getColumnData, loading: dataLoading, data: ColumnData } = useRequest(async () => await getsaleslist({\n" +
                            "        searchParameter: { StartDate: startdate, Area: area }\n    }));\n", chart);
            Assert.Contains("    }, [getColumnData, startdate, area])\n", chart);
            // The config object starts at xField because height, index 0, is left out of it. Each
            // nested entry's comment follows its closing brace or bracket.
            Assert.Contains("    const config = {\n        xField: 'month', // X轴\n        data: !dataLoading ? ColumnData?.data : [],\n" +
                            "        legend: {\n            position: 'top', // 位置\n        }, // 图例\n" +
                            "        annotations: [\n            {\n                type: 'line', // 类型\n            },\n            {\n                type: 'text', // 类型\n            },\n" +
                            "        ], // 标注\n    };\n", chart);
            Assert.Contains("            title=\"销售统计\"\n", chart);
            // The height value 300 from the first entry reappears here in the card's bodyStyle.
            Assert.Contains("            bodyStyle={{ padding: 0, paddingLeft: 20, height: 300 }}>\n            <Column {...config} />\n", chart);
            Assert.EndsWith("export default ChartColumn;\n", chart);
        }
    }
}
