using System.Collections.Generic;
using System.Data;

namespace SuperMap.RealEstate.FrameWork.Platform.Business.Models
{
    /// <summary>
    /// This holds four strings with no defaults. Each reads as null until assigned, and none is
    /// parsed or validated here.
    /// </summary>
    public class ParamsDataModel
    {
        public string RequestParams { get; set; }
        public string ChartParams { get; set; }
        public string ParamsComment { get; set; }
        public string DataFormat { get; set; }
    }

    /// <summary>
    /// 列表显示列必要字段
    /// </summary>
    public class CodeColumnModel
    {
        /// <summary>
        /// 请求域
        /// </summary>
        public string InterfaceDomainName { get; set; }
        /// <summary>
        /// 路由名称
        /// </summary>
        public string InterfaceRoute { get; set; }
        /// <summary>
        /// 请求方式
        /// </summary>
        public short? InterfaceAcceptVerbs { get; set; }
        /// <summary>
        /// 参数类型
        /// </summary>
        public short?  InterfaceParamsType { get; set; }

        /// <summary>
        /// API路由
        /// </summary>
        public string InterfaceController { get; set; }

        /// <summary>
        /// 详细信息路由
        /// </summary>
        public string InterfaceDetailRoute { get; set; }
        /// <summary>
        /// 详细接口请求类型
        /// </summary>
        public short? InterfaceDetailAcceptVerbs { get; set; }
        /// <summary>
        /// 详细接口返回类型
        /// </summary>
        public short? InterfaceDetailResponseType { get; set; }

        /// <summary>
        /// 列表用到的枚举字段
        /// </summary>
        public string CardEnumField { get; set; }
        /// <summary>
        /// 详细信息用到的枚举字段
        /// </summary>
        public string DetailEnumField { get; set; }

        /// <summary>
        /// 菜单搜索条件
        /// </summary>
        public DataField MenuPage { get; set; }
        /// <summary>
        /// 菜单搜索条件值列表
        /// </summary>
        public List<DataField> MenuPageValue { get; set; }
        /// <summary>
        /// 菜单时间筛选字段
        /// </summary>
        public List<DataField> MenuDate { get; set; }
        /// <summary>
        /// 菜单时间筛选选项
        /// </summary>
        public List<DataField> MenuDateOptions { get; set; }

        /// <summary>
        /// 菜单其他搜索条件
        /// </summary>
        public DataField MenuOtherField { get; set; }

        /// <summary>
        /// 菜单其他搜索条件值
        /// </summary>
        public List<DataField> MenuOtherValue { get; set; }

        /// <summary>
        /// 卡片顶部左侧
        /// </summary>
        public DataField FirstLeftFiled { get; set; }

        /// <summary>
        /// 卡片顶部右侧
        /// </summary>
        public DataField FirstRightField { get; set; }

        /// <summary>
        /// 卡片底部左侧
        /// </summary>
        public DataField SecondLeftField { get; set; }
        /// <summary>
        /// 卡片底部右侧
        /// </summary>
        public DataField SecondRightField { get; set; }

        /// <summary>
        /// 卡片中部左侧
        /// </summary>
        public DataField MiddleField { get; set; }

        /// <summary>
        /// 卡片中部分隔符
        /// </summary>
        public string MiddleSubField { get; set; }

        /// <summary>
        /// 卡片中部右侧
        /// </summary>
        public DataField MiddleRightField { get; set; }

        /// <summary>
        /// 卡片四角模式 左上
        /// </summary>
        public DataField ForthLeftTopField { get; set; }
        /// <summary>
        /// 卡片四角模式 右上
        /// </summary>
        public DataField ForthRightTopField { get; set; }
        /// <summary>
        /// 卡片四角模式 左中
        /// </summary>
        public DataField ForthLeftMiddleField { get; set; }
        /// <summary>
        /// 卡片四角模式 右中
        /// </summary>
        public DataField ForthRightMiddleField { get; set; }
        /// <summary>
        /// 卡片四角模式 左下
        /// </summary>
        public DataField ForthLeftBottomField { get; set; }
        /// <summary>
        /// 卡片四角模式 右下
        /// </summary>
        public DataField ForthRightBottomField { get; set; }

        /// <summary>
        /// 每页数量
        /// </summary>
        public int PageSize { get; set; } = 10 ;

        /// <summary>
        /// 卡片组的标题栏字体大小
        /// </summary>
        public int CardTitleFontSize { get; set; } = 36;

        /// <summary>
        /// 卡片组的标题栏字体颜色
        /// </summary>
        public string CardTitleFontColor { get; set; } = "#FFFFFF";

        /// <summary>
        /// 卡片的外边框颜色
        /// </summary>
        public string CardBorderColor { get; set; } = "#E2E2E2";

        /// <summary>
        /// 卡片的选中颜色
        /// </summary>
        public string MenuSelectColor { get; set; } = "#F0F7FE";

        /// <summary>
        /// 标识列背景色
        /// </summary>
        public string BadgeColor { get; set; } = "#FB8B56";

        /// <summary>
        /// 详情顶部 左侧
        /// </summary>
        public DataField DetailTopLeftField { get; set; }
        /// <summary>
        /// 详情顶部右侧
        /// </summary>
        public DataField DetailTopRightField { get; set; }
        /// <summary>
        /// 详情底部左侧
        /// </summary>
        public DataField DetailBottomLeftField { get; set; }
        /// <summary>
        /// 详情底部右侧
        /// </summary>
        public DataField DetailBottomRightField { get; set; }

        /// <summary>
        /// 编辑标题
        /// </summary>
        public string EditorTitle { get; set; }
        /// <summary>
        /// 查看大图每行显示4条，2条，1条
        /// </summary>
        public int EveryLineCount { get; set; }
        /// <summary>
        /// 查看详情独有的参数
        /// </summary>
        public string DetailParams { get; set; }
        /// <summary>
        /// 查看详情准备的页面
        /// </summary>
        public DataTable DetailPage { get; set; }
        /// <summary>
        /// 查看详情准备的页面主要属性值
        /// </summary>
        public List<DataField> DetailPageArgs { get; set; }

    }

    /// <summary>
    /// 数据库字段
    /// </summary>
    public class DataField
    {
        /// <summary>
        /// 数据列
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// 数据值
        /// </summary>
        public string ColumnValue { get; set; }

        /// <summary>
        /// 数据注释
        /// </summary>
        public string ColumnComment { get; set; }

        /// <summary>
        /// 数据格式 1 Select选择；0 None
        /// </summary>
        public int ColumnFormat { get; set; }

        /// <summary>
        /// 序列
        /// </summary>
        public int ColumnIndex { get; set; }

        /// <summary>
        /// 请求参数的名称
        /// </summary>
        public string ParamsName { get; set; }

        /// <summary>
        /// 数据枚举字段
        /// </summary>
        public string EnumField { get; set; }

        /// <summary>
        /// 是否会改变时间字段的值 单独给DetailPage用
        /// </summary>
        public bool ChangeDateField { get; set; }
    }

    /// <summary>
    /// 代码实体类
    /// </summary>
    public class InterfaceCodeModel
    {
        /// <summary>
        /// 当前接口的类名称
        /// </summary>
        public string HostClassName { get; set; }

        /// <summary>
        /// 当前接口的命名空间
        /// </summary>
        public string HostnameSpace { get; set; }

        /// <summary>
        /// 当前接口的表名
        /// </summary>
        public string HostWholetableName { get; set; }

        /// <summary>
        /// 关联子表的表名称
        /// </summary>
        public string SubWholetableName { get; set; }

        /// <summary>
        /// 当前接口用到的关联字段
        /// </summary>
        public string Hostfield { get; set; }

        /// <summary>
        /// 子表用到的关联字段
        /// </summary>
        public string Subfield { get; set; }

        /// <summary>
        /// 子表类名
        /// </summary>
        public string SubclassName { get; set; }

        /// <summary>
        /// API路由
        /// </summary>
        public string InterfaceController { get; set; }

        /// <summary>
        /// 路由名称
        /// </summary>
        public string InterfaceRoute { get; set; }

        /// <summary>
        /// 字段拆分
        /// </summary>
        public string CombineModelField { get; set; }

        /// <summary>
        /// 列表字段
        /// </summary>
        public string ListModelField { get; set; }
        /// <summary>
        /// 接口名称
        /// </summary>
        public string InterfaceName { get; set; }

        /// <summary>
        /// 请求参数
        /// </summary>
        public string txtSearchParams { get; set; }

        /// <summary>
        /// 手工编写Sql
        /// </summary>
        public string txtSQLString { get; set; }

        /// <summary>
        /// Like every member of this class, this is a plain string with no default. Nothing here
        /// parses it or checks its format, and it reads as null until assigned.
        /// </summary>
        public string str_dtInterfaceModel { get; set; }


        public string str_dtNewTable { get; set; }

        public string str_DataTable { get; set; }

        public string str_AdvancedConfig { get; set; }

        /// <summary>
        /// This is separate from SubWholetableName; setting one does not fill in the other.
        /// </summary>
        public string SubtableName { get; set; }

        public string HeaderRequest { get; set; }

        /// <summary>
        /// 请求域 例如_SystemManageApi  - 实体类
        /// </summary>
        public string InterfaceDomainName { get; set; }

        /// <summary>
        /// 接口描述信息
        /// </summary>
        public string InterfaceDesc { get; set; }

    }

    /// <summary>
    /// The nested models and DataTables are reference types held by reference. A caller that
    /// assigns one shares that instance with this model, so later edits made through either side
    /// show in both.
    /// </summary>
    public class WebPageCodeModel
    {
        /// <summary>
        /// This is held as a string, not a Guid, so no format is enforced when it is set.
        /// </summary>
        public string CodeGuid { get; set; }

        /// <summary>
        /// This is not nullable, so an unset value reads as 0 and cannot be told apart from an
        /// explicit 0. InterfaceType and ListType below are nullable and read as null instead.
        /// </summary>
        public int HostInterfaceId { get; set; }

        /// <summary>
        /// 页面类型 1 GridView 2 Tree
        /// </summary>
        public int? InterfaceType { get; set; }

        /// <summary>
        /// 列表支持的样式 1 表格2 卡片
        /// </summary>
        public int? ListType { get; set; }

        /// <summary>
        ///接口类的名称 A46_RelationInfo
        /// </summary>
        public string InterfaceClassName { get; set; }

        /// <summary>
        /// 接口映射的实体类名称 A46_RelationInfoModel
        /// </summary>
        public string InterfaceModelName { get; set; }

        /// <summary>
        /// 当前页面的关联类 
        /// </summary>
        public string RelateClassName { get; set; }

        /// <summary>
        /// 树状页面的参数 ，用于模型绑定到ViewData
        /// </summary>
        public TreeViewModel treeViewModel { get; set; }

        /// <summary>
        /// 命名空间字段
        /// </summary>
        public InterfaceNameSpaceModel interfaceNameSpaceModel { get; set; }

        /// <summary>
        /// 搜索控件部分  只有搜索控件用到的字段，为了方便单独提出来，
        /// 传递到后台后模型包含了搜索控件里面用到的字段，所以最终会拼接搜索控件模型
        /// </summary>
        public SearchControlModel searchControlModel { get; set; }

        /// <summary>
        ///  表格布局 部分 只在表格页面有用，为了方便单独提出来
        /// 传递到后台后模型包含了表格模块页面用到的字段，所以最终会拼接表格页面模型
        /// </summary>
        public TableLayoutModel tableLayoutModel { get; set; }

        /// <summary>
        /// 附件模块，只有表格布局的时候有用
        /// </summary>
        public AttachmentLayoutModel attachmentLayoutModel { get; set; }

        /// <summary>
        /// 关联模块
        /// </summary>
        public RelateInterfaceModel relateInterfaceModel { get; set; }

        /// <summary>
        /// 图表模块
        /// </summary>
        public WebChartModel webChartModel { get; set; }

        /// <summary>
        /// 接口传递参数
        /// </summary>
        public DataTable dtInterfaceParams { get; set; }

        /// <summary>
        /// 主要模块列表 GV ErrorDataModel
        /// </summary>
        public DataTable dtGVEModel { get; set; }

        /// <summary>
        /// 附加模块列表  GV Other
        /// </summary>
        public DataTable dtGVEOtherModel { get; set; }

        /// <summary>
        /// 编辑器模块列表
        /// </summary>
        public DataTable dtEditor { get; set; }

        /// <summary>
        /// 关联模块中GV DataTable
        /// </summary>
        public DataTable dtGridViewExRelate { get; set; }

        /// <summary>
        /// 关联模块中编辑器 DataTable
        /// </summary>
        public DataTable dtRelateEditorTable { get; set; }
    }

    /// <summary>
    /// 树状模块对象
    /// </summary>
    public class TreeViewModel
    {
        /// <summary>
        /// Every member of this class is a string with no default, so an unset setting reads as
        /// null rather than as an empty string. Any numeric or flag meaning is left to whoever
        /// reads the value.
        /// </summary>
        public string TreeViewWidth { get; set; }

        public string DataAuthority { get; set; }

        public string InitialSearch { get; set; }

        public string SelectFresh { get; set; }

        public string Province_Code { get; set; }

        public string TreeViewType { get; set; }

        public string DataMode { get; set; }

        public string UsedDefinedModeValue { get; set; }

        public string UsedDefinedModeText { get; set; }

        public string SearchParentParams { get; set; }

        public string SearchParams { get; set; }


    }

    /// <summary>
    /// This holds three strings, each null until assigned, with no checks on what is stored.
    /// </summary>
    public class InterfaceNameSpaceModel
    {
        public string txtInterfaceName { get; set; }

        public string txtParamsName { get; set; }

        public string DDLUniqueName { get; set; }
    }

    /// <summary>
    /// 搜索控件对象
    /// </summary>
    public class SearchControlModel
    {
        /// <summary>
        /// DDLsearchKeyValue ，单选
        /// </summary>
        public string DDLsearchKeyValue { get; set; }

        /// <summary>
        /// DDLsearchKeyText ，单选
        /// </summary>
        public string DDLsearchKeyText { get; set; }

        /// <summary>
        /// DDLselect ，下拉
        /// </summary>
        public string DDLselect { get; set; }

        /// <summary>
        /// DDLStartDate ，时间选择 开始时间
        /// </summary>
        public string DDLStartDate { get; set; }

        /// <summary>
        /// DDLEndDate，时间选择 结束时间
        /// </summary>
        public string DDLEndDate { get; set; }

        /// <summary>
        /// DateFormat，时间选择
        /// </summary>
        public string DateFormat { get; set; }

        /// <summary>
        /// DefaultDateValue，时间选择
        /// </summary>
        public string DefaultDateValue { get; set; }
    }

    /// <summary>
    /// 表格模块对象
    /// </summary>
    public class TableLayoutModel
    {
        /// <summary>
        /// TableTitle
        /// </summary>
        public string TableTitle { get; set; }

        /// <summary>
        /// 工具栏 功能按钮
        /// </summary>
        public string TableToolBar { get; set; }

        /// <summary>
        /// 总和字段
        /// </summary>
        public string SummaryTitle { get; set; }


        /// <summary>
        /// This defaults to false, as does every bool member of this class, so a new instance turns
        /// none of these options on. ShowOption and ShowOptions are separate members, and setting
        /// one leaves the other unchanged.
        /// </summary>
        public bool ShowOption { get; set; }

        public bool ShowOptions { get; set; }

        /// <summary>
        /// 是否显示分页
        /// </summary>
        public bool ShowPagination { get; set; }

        /// <summary>
        /// 是否显示导出excel
        /// </summary>
        public bool ShowExportExcel { get; set; }

        /// <summary>
        /// 按钮名称
        /// </summary>
        public string BtnNameToolBar { get; set; }

        /// <summary>
        /// 编辑器标题
        /// </summary>
        public string EditorTitle { get; set; }


        /// <summary>
        /// EditorWidth
        /// </summary>
        public string EditorWidth { get; set; }


        /// <summary>
        /// excel 文件名
        /// </summary>
        public string ExcelTitle { get; set; }


        /// <summary>
        /// 是否显示打印功能
        /// </summary>
        public bool ShowPrint { get; set; }


        /// <summary>
        /// 侧拉 详情 抽屉页 标题
        /// </summary>
        public string DrawerTitle { get; set; }

        /// <summary>
        /// 侧拉 详情 抽屉页 宽度
        /// </summary>
        public string DrawerWidth { get; set; }

        /// <summary>
        /// 侧栏Tabels 展示的字段 inner join
        /// </summary>
        public string DetailField { get; set; }

        /// <summary>
        /// 查看大图每行显示4条，2条，1条
        /// </summary>
        public int EveryLineCount { get; set; }
    }

    /// <summary>
    /// 附件模块对象
    /// </summary>
    public class AttachmentLayoutModel
    {
        /// <summary>
        /// 是否展示附件模块
        /// </summary>
        public string ShowAttachmentValue { get; set; }

        /// <summary>
        /// 附件类型
        /// </summary>
        public string Attachment_Type { get; set; }

        /// <summary>
        /// 附件用到的字段
        /// </summary>
        public string Attachment_Field { get; set; }

        /// <summary>
        /// 接受文件类型
        /// </summary>
        public string Accept_Type { get; set; }

        /// <summary>
        /// 是否显示查询
        /// </summary>
        public bool SearchAttachment { get; set; }

        /// <summary>
        /// 是否可以上传
        /// </summary>
        public bool UploadAttachment { get; set; }

        /// <summary>
        /// 附件名称
        /// </summary>
        public string AttachmentTitle { get; set; }


        /// <summary>
        /// 附件存储主表
        /// </summary>
        public string Storage_TableName { get; set; }
    }

    /// <summary>
    /// 关联模块对象
    /// </summary>
    public class RelateInterfaceModel
    {
        /// <summary>
        /// 关联接口
        /// </summary>
        public string RelateInterface { get; set; }

        /// <summary>
        /// 当前接口用到的关联字段
        /// </summary>
        public string HostField { get; set; }

        /// <summary>
        /// 子表用到的关联字段
        /// </summary>
        public string RelateField { get; set; }

        /// <summary>
        /// This is a string here, while WebPageCodeModel has a DataTable member of the same name.
        /// Moving a value between the two needs an explicit conversion.
        /// </summary>
        public string dtGridViewExRelate { get; set; }

        /// <summary>
        /// This pairs with the member above: a string here, and a DataTable under the same name in
        /// WebPageCodeModel.
        /// </summary>
        public string dtRelateEditorTable { get; set; }
    }

    /// <summary>
    /// 图表模块对象
    /// </summary>
    public class WebChartModel
    {
        /// <summary>
        /// 第一个图表的session 
        /// </summary>
        public string FChartSession { get; set; }

        /// <summary>
        /// 第二个图表的session 
        /// </summary>
        public string SChartSession { get; set; }

        /// <summary>
        /// 第三个图表的session 
        /// </summary>
        public string TChartSession { get; set; }

        /// <summary>
        /// 第一个图表 图表值
        /// </summary>
        public string FChartValue { get; set; }
        /// <summary>
        /// 第一个图表图表文字 
        /// </summary>
        public string FChartText { get; set; }
        /// <summary>
        /// 第一个图表标题 
        /// </summary>
        public string FChartTitle { get; set; }
        /// <summary>
        /// 第一个图表传递参数
        /// </summary>
        public string FChartParams { get; set; }


        /// <summary>
        /// 第二个图表 图表值
        /// </summary>
        public string SChartValue { get; set; }
        /// <summary>
        /// 第二个图表图表文字 
        /// </summary>
        public string SChartText { get; set; }
        /// <summary>
        /// 第二个图表标题 
        /// </summary>
        public string SChartTitle { get; set; }
        /// <summary>
        /// 第二个图表传递参数
        /// </summary>
        public string SChartParams { get; set; }



        /// <summary>
        /// 第三个图表 图表值
        /// </summary>
        public string TChartValue { get; set; }
        /// <summary>
        /// 第三个图表图表文字 
        /// </summary>
        public string TChartText { get; set; }
        /// <summary>
        /// 第三个图表标题 
        /// </summary>
        public string TChartTitle { get; set; }
        /// <summary>
        /// 第三个图表传递参数
        /// </summary>
        public string TChartParams { get; set; }
    }

}
