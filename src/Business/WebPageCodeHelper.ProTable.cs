using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using System.Data;
using System.Text;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    /// <summary>
    /// 页面代码生成Helper类
    /// 取得页面的相关控件的信息。
    /// 根据该页面的布局显示设置生成页面所需的代码。
    /// </summary>
    public partial class WebPageCodeHelper
    {
        #region ProTable构建
        /// <summary>
        /// ProTable构建
        /// </summary>
        /// <param name="_Index">返回字符对象</param>
        /// <param name="webPageCodeModel">webPageCode对象</param>
        /// <param name="dtResponseModel">响应体模型</param>
        /// <param name="StartIndex">起始位置</param>
        public static void BuildProTable(StringBuilder _Index, WebPageCodeModel webPageCodeModel, DataTable dtResponseModel, int StartIndex = 0)
        {
            TreeViewModel TreeInfo = webPageCodeModel.treeViewModel;
            _Index.AppendLine($"{CommonHelper.GetTabChar(3 + StartIndex)}<ProTable<{webPageCodeModel.InterfaceModelName}>");
            _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}rowKey={{(record) => {{");
            _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}return `${{record?.{webPageCodeModel.interfaceNameSpaceModel.DDLUniqueName.Replace(",", "}-${record?.")}}}`");
            _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}}}}}");
            if (string.IsNullOrWhiteSpace(webPageCodeModel.CodeGuid))
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}headerTitle=\"{webPageCodeModel.tableLayoutModel.TableTitle}\" // 列表表头");
            }
            else
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}headerTitle={{");
                _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}<Tooltip title=\"{webPageCodeModel.CodeGuid}\">{webPageCodeModel.tableLayoutModel.TableTitle}</Tooltip> // 列表表头");
                _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}}}");
            }
            _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}actionRef={{actionRef}}");
            _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}search={{{{ span: 6, labelWidth: 'auto' }}}}");
            if (webPageCodeModel.treeViewModel.InitialSearch == "2")
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}manualRequest={{true}} // 是否需要手动触发首次请求, 配置为 true 时不可隐藏搜索表单");
            }
            _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}// 请求数据");
            _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}request={{async (params, sorter) => {{");
            _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}// 排序字段");
            _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}const sortstr = Object.keys(sorter).map(n => {{");
            _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}const value = sorter[n]");
            _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}return value ? `${{n}} ${{value.replace('end', '')}}` : ''");
            _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}}})");
            if (webPageCodeModel.InterfaceType < 2)
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}const data = await {webPageCodeModel.interfaceNameSpaceModel.txtInterfaceName}({{");
                if (!string.IsNullOrWhiteSpace(TreeInfo.TreeViewWidth) && !string.IsNullOrWhiteSpace(TreeInfo.SearchParams))
                {
                    string tabChar;
                    if (webPageCodeModel.ListType == 2)
                    {
                        tabChar = CommonHelper.GetTabChar(6 + StartIndex);
                        _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}...params,");
                    }
                    else
                    {
                        tabChar = CommonHelper.GetTabChar(7 + StartIndex);
                        _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}searchParameter: {{ ...params,");
                    }
                    if (!string.IsNullOrWhiteSpace(TreeInfo.Province_Code))
                    {
                        _Index.AppendLine($"{tabChar}PROVINCE_CODE: {TreeInfo.Province_Code}, ShowWholePower: true,");
                    }
                    if (TreeInfo.TreeViewType == "2")
                    {
                        if (!string.IsNullOrWhiteSpace(TreeInfo.SearchParentParams) && TreeInfo.SearchParentParams != TreeInfo.SearchParams)
                        {
                            _Index.AppendLine($"{tabChar}{TreeInfo.SearchParams}: selectedId && selectedId.length > 0 ? selectedId[0].split('-')[1] : '',");
                            _Index.AppendLine($"{tabChar}{TreeInfo.SearchParentParams}: currenMenu,");
                        }
                        else
                        {
                            _Index.AppendLine($"{tabChar}{TreeInfo.SearchParams}: selectedId && selectedId.length > 0 ? selectedId[0].split('-')[1] : currenMenu,");
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(TreeInfo.UsedDefinedModeValue))
                    {
                        _Index.AppendLine($"{tabChar}{TreeInfo.SearchParams}: selectedId && selectedId.length > 0 ? selectedId.toString() : null,");
                    }
                    else
                    {
                        _Index.AppendLine($"{tabChar}{TreeInfo.SearchParams}: selectedId || '0',");
                    }
                    if (webPageCodeModel.ListType == 1)
                    {
                        _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}}},");
                    }
                }
                else
                {
                    if (webPageCodeModel.ListType == 2)
                    {
                        _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}...params,");
                    }
                    else
                    {
                        _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}searchParameter: {{ ...params }},");
                    }
                }
                _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}sortstr: sortstr.length ? sortstr.toString() : \"\",");
                if (!string.IsNullOrWhiteSpace(webPageCodeModel.searchControlModel.DDLsearchKeyValue))
                {
                    _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}keyWord: params.searchKey ? {{ key: \"{webPageCodeModel.searchControlModel.DDLsearchKeyValue}\", value: params.searchKey }} : null, // 关键词查询");
                }
                if (webPageCodeModel.tableLayoutModel.ShowPagination)
                {
                    _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}pagesize: params.pageSize");
                }
                else
                {
                    _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}pagesize: 99999");
                }
                _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}}});");
            }
            else
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}const searchWholeParams = {{");
                _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}...params,");
                if (!string.IsNullOrWhiteSpace(webPageCodeModel.treeViewModel.TreeViewWidth) && !string.IsNullOrWhiteSpace(webPageCodeModel.treeViewModel.SearchParams))
                {

                    if (!string.IsNullOrWhiteSpace(webPageCodeModel.treeViewModel.Province_Code))
                    {
                        _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}PROVINCE_CODE: {webPageCodeModel.treeViewModel.Province_Code}, ShowWholePower: true,");
                    }
                    if (webPageCodeModel.treeViewModel.TreeViewType == "2")
                    {
                        if (!string.IsNullOrWhiteSpace(TreeInfo.SearchParentParams) && TreeInfo.SearchParentParams != webPageCodeModel.treeViewModel.SearchParams)
                        {
                            _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}{webPageCodeModel.treeViewModel.SearchParams}: selectedId && selectedId.length > 0 ? selectedId[0].split('-')[1] : '',");
                            _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}{TreeInfo.SearchParentParams}: currenMenu,");
                        }
                        else
                        {
                            _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}{webPageCodeModel.treeViewModel.SearchParams}: selectedId && selectedId.length > 0 ? selectedId[0].split('-')[1] : currenMenu,");
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(webPageCodeModel.treeViewModel.UsedDefinedModeValue))
                    {
                        _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}{webPageCodeModel.treeViewModel.SearchParams}: selectedId && selectedId.length > 0 ? selectedId.toString() : null,");
                    }
                    else
                    {
                        _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}{webPageCodeModel.treeViewModel.SearchParams}: selectedId || '0',");
                    }
                }
                if (!string.IsNullOrWhiteSpace(webPageCodeModel.searchControlModel.DDLsearchKeyValue))
                {
                    _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}keyWord: params.searchKey ? {{ key: \"{webPageCodeModel.searchControlModel.DDLsearchKeyValue}\", value: params.searchKey }} : null, // 关键词查询");
                }
                if (webPageCodeModel.tableLayoutModel.ShowPagination)
                {
                    _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}PageIndex: params.current,");
                    _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}PageSize: params.pageSize,");
                }
                else
                {
                    _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}PageSize: 99999,");
                }
                string txtParamsName = webPageCodeModel.interfaceNameSpaceModel.txtParamsName;
                _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}}}{(string.IsNullOrWhiteSpace(txtParamsName) ? "" : " as " + txtParamsName)};");
                _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}if (sortstr.length) {{");
                _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}searchWholeParams.SortStr = sortstr.toString()");
                _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}}}");
                _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}const data = await {webPageCodeModel.interfaceNameSpaceModel.txtInterfaceName}(searchWholeParams)");
                _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}setSearchParams(searchWholeParams);");
            }
            if (webPageCodeModel.tableLayoutModel.ShowExportExcel)
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}setReqDetailList(data.data);");
            }
            if (webPageCodeModel.tableLayoutModel.ShowPrint)
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}setPrintOut(undefined);");
            }
            if (webPageCodeModel.ListType == 2)
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}set{webPageCodeModel.InterfaceClassName}Tree(data);");
                _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}return {{ data, success: true }};");
            }
            else
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}return data;");
            }
            _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}}}}}");
            _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}columns={{columns}}");
            _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}toolbar={{{{");
            _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}actions: [");
            if (!string.IsNullOrWhiteSpace(webPageCodeModel.tableLayoutModel.TableToolBar))
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}<Typography.Text type=\"secondary\">{webPageCodeModel.tableLayoutModel.TableToolBar}</Typography.Text>,");
            }
            if (webPageCodeModel.tableLayoutModel.ShowPrint)
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}// 打印按钮");
                _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}<ReactToPrint");
                _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}trigger={{() => (");
                _Index.AppendLine($"{CommonHelper.GetTabChar(8 + StartIndex)}<Button key=\"printout\" type=\"default\">");
                _Index.AppendLine($"{CommonHelper.GetTabChar(9 + StartIndex)}打印");
                _Index.AppendLine($"{CommonHelper.GetTabChar(8 + StartIndex)}</Button>");
                _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)})}}");
                _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}content={{() => {{");
                _Index.AppendLine($"{CommonHelper.GetTabChar(8 + StartIndex)}if (printOut) {{");
                _Index.AppendLine($"{CommonHelper.GetTabChar(9 + StartIndex)}const content: HTMLElement | Node | undefined = printOut?.getElementsByClassName('ant-card-body')[0]");
                _Index.AppendLine($"{CommonHelper.GetTabChar(9 + StartIndex)}const extra: HTMLElement | Node | undefined = printOut?.getElementsByClassName('ant-pro-table-extra')[0]");
                _Index.AppendLine($"{CommonHelper.GetTabChar(9 + StartIndex)}const [start, end] = formRef.current?.getFieldValue('search_date');");
                _Index.AppendLine($"{CommonHelper.GetTabChar(9 + StartIndex)}const innerText = `统计时间：${{moment(start).format('YYYY/MM/DD')}}-${{moment(end).format('YYYY/MM/DD')}}`;");
                _Index.AppendLine($"{CommonHelper.GetTabChar(9 + StartIndex)}const ele = printOutBody([extra ? extra.cloneNode(true) : '', content ? content.cloneNode(true) : ''], innerText);");
                _Index.AppendLine($"{CommonHelper.GetTabChar(9 + StartIndex)}return ele");

                _Index.AppendLine($"{CommonHelper.GetTabChar(8 + StartIndex)}}}");
                _Index.AppendLine($"{CommonHelper.GetTabChar(8 + StartIndex)}return ''");
                _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}}}}}");
                _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}/>,");
            }
            if (webPageCodeModel.tableLayoutModel.ShowExportExcel)
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}// 导出Excel按钮");
                _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}<Button");
                _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}key=\"new\"");
                _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}type=\"primary\"");
                _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}onClick={{async () => {{");
                _Index.AppendLine($"{CommonHelper.GetTabChar(8 + StartIndex)}const success = await exportExcel(");
                _Index.AppendLine($"{CommonHelper.GetTabChar(9 + StartIndex)}columns.filter(n => !n.hideInTable && n.dataIndex !== 'option'),");
                _Index.AppendLine($"{CommonHelper.GetTabChar(9 + StartIndex)}reqDetailList || [],");
                _Index.AppendLine($"{CommonHelper.GetTabChar(9 + StartIndex)}`{(string.IsNullOrWhiteSpace(webPageCodeModel.tableLayoutModel.ExcelTitle) ? webPageCodeModel.tableLayoutModel.TableTitle : webPageCodeModel.tableLayoutModel.ExcelTitle)}_${{moment().format('YYYY/MM/DD')}}`,");
                _Index.AppendLine($"{CommonHelper.GetTabChar(8 + StartIndex)});");
                _Index.AppendLine($"{CommonHelper.GetTabChar(8 + StartIndex)}if (success.message !== 'ok') {{");
                _Index.AppendLine($"{CommonHelper.GetTabChar(9 + StartIndex)}message.info({{ content: success.message }});");
                _Index.AppendLine($"{CommonHelper.GetTabChar(8 + StartIndex)}}}");
                _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}}}}}");
                _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}>");
                _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}导出excel");
                _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}</Button>,");
            }
            if (!string.IsNullOrWhiteSpace(webPageCodeModel.tableLayoutModel.BtnNameToolBar))
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}// 新增按钮");
                _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}<Button");
                _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}key=\"new\"");
                _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}icon={{<PlusOutlined />}}");
                _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}type=\"primary\"");
                _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}onClick={{() => {{");
                _Index.AppendLine($"{CommonHelper.GetTabChar(8 + StartIndex)}handleModalVisible(true);");
                _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}}}}}");
                _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}>");
                _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}{webPageCodeModel.tableLayoutModel.BtnNameToolBar}");
                _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}</Button>,");
            }
            _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}],");
            _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}}}}}");
            if (!webPageCodeModel.tableLayoutModel.ShowOptions)
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}options={{false}} // 隐藏刷新组件");
            }

            if (webPageCodeModel.webChartModel != null && (!string.IsNullOrWhiteSpace(webPageCodeModel.webChartModel.FChartValue) ||
                !string.IsNullOrWhiteSpace(webPageCodeModel.webChartModel.SChartValue) ||
                !string.IsNullOrWhiteSpace(webPageCodeModel.webChartModel.TChartValue))
                || !string.IsNullOrWhiteSpace(webPageCodeModel.tableLayoutModel.SummaryTitle))
            {
                int chartNum = 0;
                if (webPageCodeModel.webChartModel != null)
                {
                    if (!string.IsNullOrWhiteSpace(webPageCodeModel.webChartModel.FChartValue))
                    {
                        chartNum++;
                    }
                    if (!string.IsNullOrWhiteSpace(webPageCodeModel.webChartModel.SChartValue))
                    {
                        chartNum++;
                    }
                    if (!string.IsNullOrWhiteSpace(webPageCodeModel.webChartModel.TChartValue))
                    {
                        chartNum++;
                    }
                }
                if (chartNum > 0 && string.IsNullOrWhiteSpace(webPageCodeModel.tableLayoutModel.SummaryTitle))
                {
                    _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}tableExtraRender={{() =>");

                    BuildIndexChart(_Index, webPageCodeModel, chartNum, StartIndex);
                    _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}}}");
                }
                else if (!string.IsNullOrWhiteSpace(webPageCodeModel.tableLayoutModel.SummaryTitle))
                {
                    string InitialList = "";
                    string reduceData = "";
                    string InitialValue = "";
                    string SummaryHtml = "";
                    DataRow[] drResponseModel = dtResponseModel.Select("DataSummary > 0", "ColumnIndex");
                    for (int i = 0; i < drResponseModel.Length; i++)
                    {
                        DataRow drRowsResponseModel = drResponseModel[i];

                        //初始化数据类型
                        InitialList += InitialList == "" ? CommonHelper.GetTabChar(7 + StartIndex) : " ," + (InitialList.Split(',').Length % 4 == 0 ? "\r\n" + CommonHelper.GetTabChar(7 + StartIndex) : "");
                        InitialList += $"{drRowsResponseModel["INTERFACEMODEL_NAME"]?.ToString()}_Total: number";


                        //初始化数据
                        InitialValue += InitialValue == "" ? CommonHelper.GetTabChar(7 + StartIndex) : " ," + (InitialValue.Split(',').Length % 4 == 0 ? "\r\n" + CommonHelper.GetTabChar(7 + StartIndex) : "");
                        InitialValue += $"{drRowsResponseModel["INTERFACEMODEL_NAME"]?.ToString()}_Total: 0";

                        //汇总数据源
                        reduceData += (reduceData == "" ? "" : "\r\n") + CommonHelper.GetTabChar(7 + StartIndex);
                        if (drRowsResponseModel["DataSummary"].ToString() == "1")
                        {
                            reduceData += $"previousValue.{drRowsResponseModel["INTERFACEMODEL_NAME"]?.ToString()}_Total = numeral(numeral(previousValue.{drRowsResponseModel["INTERFACEMODEL_NAME"]?.ToString()}_Total +\r\n" +
                                      CommonHelper.GetTabChar(8 + StartIndex) + $"(currentValue.{drRowsResponseModel["INTERFACEMODEL_NAME"]?.ToString()} || 0)).format('0.00')).value() || 0";
                        }
                        else
                        {
                            reduceData += $"previousValue.{drRowsResponseModel["INTERFACEMODEL_NAME"]?.ToString()}_Total += 1";
                        }


                        //描述
                        SummaryHtml += SummaryHtml == "" ? "" : "\r\n";
                        SummaryHtml += CommonHelper.GetTabChar(8 + StartIndex);
                        if (drRowsResponseModel["DataSummary"].ToString() == "1")
                        {
                            SummaryHtml += $"<Descriptions.Item label=\"{drRowsResponseModel["INTERFACEMODEL_COMMENT"]?.ToString()}\">¥{{numeral(reduceData.{drRowsResponseModel["INTERFACEMODEL_NAME"]?.ToString()}_Total).value()}}</Descriptions.Item>";
                        }
                        else
                        {
                            SummaryHtml += $"<Descriptions.Item label=\"数据总数\">{{numeral(reduceData.{drRowsResponseModel["INTERFACEMODEL_NAME"]?.ToString()}_Total).value()}}</Descriptions.Item>";
                        }
                    }

                    _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}tableExtraRender={{(_, data) => {{");
                    _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}if (data && data.length > 0) {{");
                    _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}const reduceData = data.reduce((p: {{");
                    _Index.AppendLine(InitialList);
                    _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}}}, currentValue: {webPageCodeModel.InterfaceModelName}) => {{");
                    _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}const previousValue = {{ ...p }}");
                    _Index.AppendLine(reduceData);
                    _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}return previousValue");
                    _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}}}, {{");
                    _Index.AppendLine(InitialValue);
                    _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}}});");
                    _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}return <div style={{{{ paddingLeft: 24 }}}}>");

                    if (chartNum > 0)
                    {
                        _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}<Descriptions column={{1}} className=\"commity-sale-description\"");
                        _Index.AppendLine($"{CommonHelper.GetTabChar(8 + StartIndex)}contentStyle={{{{ fontSize: 14, color: \"#00000073\" }}}} labelStyle={{{{ color: \"#00000073\" }}}}");
                        _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}>");

                        BuildIndexChart(_Index, webPageCodeModel, chartNum, 3 + StartIndex);
                        _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}</Descriptions>");
                    }
                    _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}<Descriptions");
                    _Index.AppendLine($"{CommonHelper.GetTabChar(8 + StartIndex)}title={{<Text type=\"success\" style={{{{ color: \"#1890ff\", fontSize: 14 }}}}>{webPageCodeModel.tableLayoutModel.SummaryTitle}</Text>}} size=\"small\"");
                    _Index.AppendLine($"{CommonHelper.GetTabChar(8 + StartIndex)}className=\"commity-sale-description\" column={{5}} contentStyle={{{{ fontWeight: \"bolder\" }}}} labelStyle={{{{ color: \"#00000073\" }}}}>");
                    _Index.AppendLine(SummaryHtml);
                    _Index.AppendLine($"{CommonHelper.GetTabChar(7 + StartIndex)}</Descriptions>");
                    _Index.AppendLine($"{CommonHelper.GetTabChar(6 + StartIndex)}</div>");
                    _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}}}");
                    _Index.AppendLine($"{CommonHelper.GetTabChar(5 + StartIndex)}return <></>");
                    _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}}}}}");
                }
            }
            if (webPageCodeModel.tableLayoutModel.ShowPagination)
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}pagination={{{{ defaultPageSize: 10 }}}}");
            }
            else
            {
                _Index.AppendLine($"{CommonHelper.GetTabChar(4 + StartIndex)}pagination={{false}} // 隐藏分页组件");
            }
            _Index.AppendLine($"{CommonHelper.GetTabChar(3 + StartIndex)}/>");
        }
        #endregion
    }
}
