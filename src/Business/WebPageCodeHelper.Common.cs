/*
 * Builds pieces of a React/TypeScript page (index.tsx) as text, appending each piece to a
 * StringBuilder the caller passes in. The pieces are driven by configuration models for the tree
 * panel, table layout, interface names and attachments. IndexPageImport writes the import block
 * and uses GetTreeInterfaceName to pick the tree service. The other methods write helpers and hook
 * declarations that use names that block imports, such as useRequest, getFieldEnumTree,
 * uploadPicture and getPictureList. Nothing is returned, so the order the caller invokes these
 * methods is the order of the generated code.
 */
using Newtonsoft.Json;
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using System;
using System.Linq;
using System.Text;
using System.Web;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    public partial class WebPageCodeHelper
    {
        #region 公共方法
        /// <summary>
        /// 获取树的类型
        /// </summary>
        public static string GetTreeInterfaceName(TreeViewModel treeViewModel)
        {
            // Starts empty, so a DataMode outside the listed cases (including null, which matches
            // no case) makes the method return an empty string.
            var result = "";
            // A non-blank user-defined mode value wins over DataMode. Whitespace-only counts as
            // blank, matching the IsNullOrWhiteSpace checks in IndexPageImport and
            // BuildTreeLoading, so those callers agree on when getCustomTypeTree is used.
            if (!String.IsNullOrWhiteSpace(treeViewModel.UsedDefinedModeValue))
            {
                return "getCustomTypeTree";
            }
            switch (treeViewModel.DataMode)
            {
                // 1000 and 1100 share one service name. In BuildTreeLoading they differ only in
                // the arguments passed when DataAuthority is "2": 1000 gets "true" and 1100 gets
                // "true, false".
                case "1000":
                case "1100":
                    result = "getServerpartTree";
                    break;
                case "1200":
                    result = "getServerpartShopTree";
                    break;
                case "1300":
                    result = "getOwnerUnitTree";
                    break;
                case "1400":
                    result = "getUserShopTree";
                    break;
                case "2000":
                    result = "getBusinessTradeTree";
                    break;
                case "3000":
                    result = "getCommodityTypeTree";
                    break;
                case "3100":
                    result = "getUserDefinedTypeTree";
                    break;
            }
            return result;
        }
        /// <summary>
        /// index.tsx需要引用的
        /// </summary>
        public static void IndexPageImport(StringBuilder stringBuilder, WebPageCodeModel webPageCodeModel)
        {

            // A non-empty trimmed width is what switches the tree panel on throughout this method.
            // treeViewModel and tableLayoutModel are read with no null check, while
            // interfaceNameSpaceModel is checked below.
            var treeViewWidth = webPageCodeModel.treeViewModel.TreeViewWidth.Trim();
            var treeViewType = webPageCodeModel.treeViewModel.TreeViewType;
            var usedDefinedModeValue = webPageCodeModel.treeViewModel.UsedDefinedModeValue;
            var toolBar = webPageCodeModel.tableLayoutModel.TableToolBar.Trim();
            // When interfaceNameSpaceModel is null, both the namespace type name and the service
            // import list start from an empty string.
            var _interfaceNameSpace = webPageCodeModel.interfaceNameSpaceModel == null ? "" : webPageCodeModel.interfaceNameSpaceModel.txtParamsName;
            var interfaceModelName = webPageCodeModel.InterfaceModelName;
            var relateClassName = webPageCodeModel.RelateClassName;
            var _interfaceName = webPageCodeModel.interfaceNameSpaceModel == null ? "" : webPageCodeModel.interfaceNameSpaceModel.txtInterfaceName;
            var ShowExportExcel = webPageCodeModel.tableLayoutModel.ShowExportExcel;
            stringBuilder.AppendLine("import React, { Suspense } from 'react';");
            stringBuilder.AppendLine("import moment from 'moment'; // 时间相关引用，没有使用可以删除");
            stringBuilder.AppendLine("import numeral from \"numeral\"; // 数字相关引用，没有使用可以删除");
            stringBuilder.AppendLine("import { connect } from 'umi';");
            stringBuilder.AppendLine("import { useRef, useState } from 'react';");
            stringBuilder.AppendLine("");
            stringBuilder.AppendLine("import useRequest from '@ahooksjs/use-request'; // 请求数据的引用");
            stringBuilder.AppendLine("import Draggable from 'react-draggable';");
            stringBuilder.AppendLine("import SubMenu from \"antd/lib/menu/SubMenu\";");
            if (treeViewWidth != "")
            {
                stringBuilder.AppendLine("import ProCard from '@ant-design/pro-card'; // 卡片组件");
            }
            stringBuilder.AppendLine("import ProTable from '@ant-design/pro-table';");
            stringBuilder.AppendLine("import ProDescriptions from '@ant-design/pro-descriptions';");
            stringBuilder.AppendLine("import ProForm, { ProFormDatePicker, ProFormDigit, ProFormSelect, ProFormText, ProFormTextArea, ProFormUploadButton } from '@ant-design/pro-form';");
            // The width test here uses != "" rather than IsNullOrWhiteSpace, so a null
            // UsedDefinedModeValue counts as present for the DiffTwoTone icon.
            stringBuilder.AppendLine("import { " + (treeViewWidth != "" && usedDefinedModeValue != "" ? "DiffTwoTone, " : "") + "MenuFoldOutlined, PlusOutlined, ExclamationCircleOutlined } from '@ant-design/icons';");
            stringBuilder.AppendLine("import { PageContainer } from '@ant-design/pro-layout';");
            // Builds the antd import from four settings. Example: width "200", TreeViewType "2",
            // UsedDefinedModeValue "", and an empty toolbar and summary title. The result is
            // "import { Button, Col, Drawer, message, Row, Popconfirm, Space, Image, Menu, Avatar,
            // Modal, Form, Switch, Upload, Tooltip, Descriptions, TreeSelect } from 'antd';". Any
            // other TreeViewType would give ", Tree" instead of ", Menu, Avatar". Modal is always
            // imported because the upload branch below destructures confirm from it.
            stringBuilder.AppendLine("import { Button, Col, Drawer, message, Row, Popconfirm, Space, Image" + (treeViewWidth != "" ? ((treeViewType == "2") ? ", Menu, Avatar" : ", Tree") + (usedDefinedModeValue != "" ? ", Alert" : "") : "") + (toolBar != "" || !string.IsNullOrWhiteSpace(webPageCodeModel.tableLayoutModel.SummaryTitle) ? ", Typography" : "") + ", Modal, Form, Switch, Upload, Tooltip, Descriptions, TreeSelect } from 'antd';");
            stringBuilder.AppendLine("");
            stringBuilder.AppendLine("import type { CurrentUser } from \"umi\";");
            stringBuilder.AppendLine("import type { ConnectState } from '@/models/connect';");
            stringBuilder.AppendLine("import type { ActionType, ProColumns } from '@ant-design/pro-table';");
            stringBuilder.AppendLine("import type { ProDescriptionsItemProps } from '@ant-design/pro-descriptions';");
            stringBuilder.AppendLine("import type { FormInstance } from 'antd';");
            // Example: namespace "ParamsA", model "ShopModel", related class "sub". The emitted
            // line is "import type { ParamsA,ShopModel, " plus GetULClassName("sub") plus "Model }
            // from './data';".
            stringBuilder.AppendLine("import type { " + (_interfaceNameSpace != "" ? _interfaceNameSpace + "," : "") + interfaceModelName + (String.IsNullOrWhiteSpace(relateClassName) ? "" : (", " + CommonHelper.GetULClassName(relateClassName) + "Model")) + " } from './data';");
            stringBuilder.AppendLine("");
            if (treeViewWidth != "")
            {
                // This is only computed when the tree is shown. In the custom-tree branch below it
                // is always getCustomTypeTree, the same name BuildTreeLoading calls.
                var TreeInterfaceName = GetTreeInterfaceName(webPageCodeModel.treeViewModel);
                //字典值和树相关引入模块
                if (!String.IsNullOrWhiteSpace(usedDefinedModeValue))
                {
                    // For a user-defined tree, the tree service, ParamsModel and CategoryTable
                    // come from the shared category Base module, and getFieldEnumTree is imported
                    // on its own.
                    stringBuilder.AppendLine("import CategoryTable from '@/pages/merchantManagement/category/Base'; // 用户自定义树相关的页面");
                    stringBuilder.AppendLine("import type { ParamsModel } from '@/pages/merchantManagement/category/Base/data'; // 用户自定义树相关的数据对象");
                    stringBuilder.AppendLine("import { getFieldEnumTree } from \"@/services/options\"; // 枚举的引用，没有使用可以删除");
                    stringBuilder.AppendLine("import { " + TreeInterfaceName + " } from '@/pages/merchantManagement/category/Base/service'; // 用户自定义树相关的服务");
                }
                else
                {
                    // For a standard tree, the service chosen by DataMode comes from the same
                    // options module as getFieldEnumTree, so both share one import.
                    stringBuilder.AppendLine("import { getFieldEnumTree, " + TreeInterfaceName + " } from \"@/services/options\"; // 枚举和树相关的引用，没有使用可以删除");
                }
            }
            else
            {
                // Every branch imports getFieldEnumTree, so code from BuildEnumLoading compiles
                // whether or not a tree is configured.
                stringBuilder.AppendLine("import { getFieldEnumTree } from \"@/services/options\"; // 枚举的引用，没有使用可以删除");
            }
            if (webPageCodeModel.InterfaceType == 0)//需要增删改
            {
                // InterfaceType 0 adds the delete and update functions, named from the lower-cased
                // class name. Example: txtInterfaceName "getShopList", InterfaceClassName "Shop"
                // and related class "Sub" give "getShopList, delshop, updateshop, getSubDetail,
                // delsub, updatesub".
                _interfaceName += ", del" + webPageCodeModel.InterfaceClassName.ToLower() + "" + ", update" + webPageCodeModel.InterfaceClassName.ToLower() + "";
                if (!String.IsNullOrWhiteSpace(relateClassName))
                {
                    _interfaceName += ", getSubDetail" + ", del" + relateClassName.ToLower() + "" + ", update" + relateClassName.ToLower() + "";
                }
            }
            else if (!String.IsNullOrWhiteSpace(relateClassName))
            {
                // Without edit support, a related class adds only getSubDetail, so detail rows can
                // be read but not changed.
                _interfaceName += ", getSubDetail";
                //加载从表的接口对象
            }
            // The service names gathered above are emitted as one import from './service'.
            stringBuilder.AppendLine("import { " + _interfaceName + " } from './service'; // 接口相关对象的引用");
            // exportExcel is only imported when the table layout turns on Excel export.
            if (ShowExportExcel)
            {
                // 导出Excel的方法
                stringBuilder.AppendLine("import { exportExcel } from '@/utils/utils'; // 导出excel的引用");
            }
            //附件管理
            if (webPageCodeModel.attachmentLayoutModel != null)
            {
                // Upload mode takes priority. When UploadAttachment is true, the search/show
                // branch is skipped, so the upload import set must also cover preview needs; for
                // non-"1" types it includes getPictureList.
                if (webPageCodeModel.attachmentLayoutModel.UploadAttachment)//上传附件
                {
                    // Attachment_Type "1" uses transferImg and uploadFile. Any other value imports
                    // the picture service functions that BuildUploadFunc and the non-"1" branch of
                    // SetPreviewFunc call.
                    if (webPageCodeModel.attachmentLayoutModel.Attachment_Type == "1")
                    {
                        //封装的方法
                        stringBuilder.AppendLine("import { transferImg } from \"@/utils/format\";");
                        stringBuilder.AppendLine("import { uploadFile } from \"@/services/picture\";");
                    }
                    else
                    {
                        stringBuilder.AppendLine("import { getBase64 } from '@/utils/utils';");
                        stringBuilder.AppendLine("import { deletePicture, uploadPicture, getPictureList } from '@/services/picture';");
                        stringBuilder.AppendLine("import type { UploadFile } from 'antd/es/upload/interface';");
                        stringBuilder.AppendLine("import type { PictureModel } from '@/services/options/typings';");
                    }
                    stringBuilder.AppendLine("");
                    // confirm is only destructured in upload mode, which is the only mode that
                    // imports deletePicture.
                    stringBuilder.AppendLine("const { confirm } = Modal;");
                }
                else if (webPageCodeModel.attachmentLayoutModel.SearchAttachment || !String.IsNullOrWhiteSpace(webPageCodeModel.attachmentLayoutModel.ShowAttachmentValue))
                {
                    // Display-only attachments import the read helpers but no upload or delete
                    // calls.
                    if (webPageCodeModel.attachmentLayoutModel.Attachment_Type == "1")
                    {
                        //封装的方法
                        stringBuilder.AppendLine("import { transferImg } from \"@/utils/format\";");
                    }
                    else
                    {
                        // getPictureList and the UploadFile/PictureModel types here back the
                        // getFileDetail function that SetPreviewFunc writes.
                        stringBuilder.AppendLine("import { getPictureList } from '@/services/picture';");
                        stringBuilder.AppendLine("import type { UploadFile } from 'antd/es/upload/interface';");
                        stringBuilder.AppendLine("import type { PictureModel } from '@/services/options/typings';");
                    }
                }
            }
        }
        #endregion

        #region 图片预览
        /// <summary>
        /// 校验图片大小
        /// </summary>
        public static void SetUploadCheckFunc(StringBuilder _Index)
        {
            // Writes a top-level beforeUpload with no indent that checks MIME type and size
            // separately, so both error messages can appear. Size is bytes / 1024 / 1024 compared
            // with < 2. A 3 MB PNG gives 3 < 2, which is false, so the file is rejected. A file of
            // exactly 2,097,152 bytes gives 2 < 2, which is also false, so it is rejected too.
            _Index.AppendLine("// 校验图片大小");
            _Index.AppendLine("const beforeUpload = (file: any) => {");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "const isJpgOrPng = file.type === 'image/jpeg' || file.type === 'image/png';");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "if (!isJpgOrPng) {");
            _Index.AppendLine(CommonHelper.GetTabChar(2) + "message.error('请上传JPEG、jpg、png格式的图片文件!');");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "}");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "const isLt2M = file.size / 1024 / 1024 < 2;");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "if (!isLt2M) {");
            _Index.AppendLine(CommonHelper.GetTabChar(2) + "message.error('图片大小不超过 2MB!');");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "}");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "return isJpgOrPng && isLt2M;");
            _Index.AppendLine("}");
            _Index.AppendLine("");
        }
        public static void BuildUploadFunc(StringBuilder _Index, AttachmentLayoutModel attachmentLayoutModel)
        {
            _Index.AppendLine("// 上传附件");
            // Writes a top-level async customUploadRequest. For an empty list it shows an error
            // and returns false before building any request.
            _Index.AppendLine("const customUploadRequest = async (fileList: UploadFile[], tableId: string) => {");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "if (!fileList.length) {");
            _Index.AppendLine(CommonHelper.GetTabChar(2) + "message.error(\"您上传的附件不存在.\")");
            _Index.AppendLine(CommonHelper.GetTabChar(2) + "return false");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "}");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "const formData = new FormData();");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "fileList.forEach(file => {");
            _Index.AppendLine(CommonHelper.GetTabChar(2) + "formData.append('files[]', file);");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "});");
            _Index.AppendLine("");
            // ShowAttachmentValue is written as a single-quoted literal for TableType.
            // SetPreviewFunc passes the same value to getPictureList, so uploads and lookups use
            // the same table type.
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "formData.append('TableType', '" + attachmentLayoutModel.ShowAttachmentValue + "');");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "formData.append('TableId', tableId);");
            // The helper returns true only when uploadPicture's result is truthy; any falsy result
            // becomes false.
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "const success = await uploadPicture(formData)");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "if (success) {");
            _Index.AppendLine(CommonHelper.GetTabChar(2) + "return true");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "}");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "return false");
            _Index.AppendLine("}");
            _Index.AppendLine("");
        }
        /// <summary>
        /// 预览
        /// </summary>
        public static void SetPreviewFunc(StringBuilder _Index, AttachmentLayoutModel attachmentLayoutModel, string ModelName, string UniqueId)
        {
            // Writes hook state indented one level, so the caller must place it inside the
            // component body. Type "1" keeps a plain any[] list and a visibility flag for the
            // preview.
            if (attachmentLayoutModel.Attachment_Type == "1")
            {
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "const [fileList, setFileList] = useState<any[]>([]) // 需要上传的附件图片列表");
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "const [imagePreviewVisible, setImagePreviewVisible] = useState<boolean>(false) // 预览图片");
                _Index.AppendLine("");
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "// 预览上传后的图片");
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "const handlePreview = async () => {");
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "setFileList(fileList)");
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "setImagePreviewVisible(true)");
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "};");
            }
            else
            {
                // Other types type the list as UploadFile[], hold a preview address, and load
                // existing files through getFileDetail.
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "const [fileList, setFileList] = useState<UploadFile[]>([]) // 需要上传的附件图片列表");
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "const [priviewImage, setPriviewImage] = useState<string>(); // 预览的文件地址");
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "// 获取附件图片信息");
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "const getFileDetail = async (record: " + ModelName + ") => {");
                // ModelName types the record and UniqueId is spliced in as a property name.
                // Example: UniqueId "SHOP_ID" gives "getPictureList(record?.SHOP_ID, '" plus
                // ShowAttachmentValue plus "')".
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "const data = await getPictureList(record?." + UniqueId + ", '" + attachmentLayoutModel.ShowAttachmentValue + "')");
                // Maps each PictureModel into the Upload component's file shape, keeping ImagePath
                // as deletepath. When data is missing or total is 0, the list becomes empty.
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "const files = data && data?.total > 0 ? data?.data.map((n: PictureModel) => {");
                _Index.AppendLine(CommonHelper.GetTabChar(3) + "return {");
                _Index.AppendLine(CommonHelper.GetTabChar(4) + "uid: n.ImageId,");
                _Index.AppendLine(CommonHelper.GetTabChar(4) + "name: n.ImageName,");
                _Index.AppendLine(CommonHelper.GetTabChar(4) + "status: 'done',");
                _Index.AppendLine(CommonHelper.GetTabChar(4) + "url: n.ImageUrl,");
                _Index.AppendLine(CommonHelper.GetTabChar(4) + "deletepath: n.ImagePath");
                _Index.AppendLine(CommonHelper.GetTabChar(3) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "}) : []");
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "setFileList(files)");
                // Returns the raw response so callers can read more than the mapped list.
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "return data");
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "}");
            }
            _Index.AppendLine("");
        }
        #endregion

        #region 枚举
        public static void BuildEnumLoading(StringBuilder _Index, String FieldExplainField)
        {
            // The data variable name is the lower-cased field name plus "Tree", defaulting to [].
            // Example: "SHOPTYPE" gives shoptypeTree, with FieldExplainField and sessionName both
            // set to 'SHOPTYPE'. Each field may be loaded only once per page, because a second
            // call would declare the same const again.
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "const { data: " + FieldExplainField.ToLower() + "Tree = [] } = useRequest(async () => {");
            _Index.AppendLine(CommonHelper.GetTabChar(2) + "return await getFieldEnumTree({ FieldExplainField: '" + FieldExplainField + "', sessionName: '" + FieldExplainField + "' })");
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "})");
        }
        #endregion

        #region 树
        /// <summary>
        /// 
        /// bool显示用户自定义树
        /// object[] treeView 树数据
        /// function loadType 加载用户自定义树
        /// bool treeLoading 树加载状态
        /// function loadSelectedId 选中指定的节点时 页面数据重新刷新
        /// </summary>
        public static void BuildTreeLoading(StringBuilder _Index, TreeViewModel treeViewModel)
        {
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "// 树相关的属性和方法");
            // TreeViewType "2" renders the tree as a Menu (IndexPageImport imports Menu and Avatar
            // for it), so it also needs currenMenu to track the open parent.
            if (treeViewModel.TreeViewType == "2")
            {
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "const [currenMenu, setCurrenMenu] = useState<any>(); // 当前选中的左侧菜单");
            }
            // selectedId is a string array for a custom tree or a menu, and a single optional
            // string otherwise. The emitted text is "useState<string[]>([])" or
            // "useState<string>()".
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "const [selectedId, setSelectedId] = useState<" + ((!String.IsNullOrWhiteSpace(treeViewModel.UsedDefinedModeValue) || treeViewModel.TreeViewType == "2") ? ("string[]>([])") : ("string>()")));
            _Index.AppendLine(CommonHelper.GetTabChar(1) + "const [collapsible, setCollapsible] = useState<boolean>(false)");
            if (!String.IsNullOrWhiteSpace(treeViewModel.UsedDefinedModeValue))
            {
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "const [categoryVisible, handleCategoryVisible] = useState<boolean>(false); // 定义用户自定义类别显示隐藏属性");
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "// 加载用户自定义类别");
                // Exposes run as loadType so the page can reload categories after editing them.
                // UsedDefinedModeValue is inserted unquoted, so it must be a valid TypeScript
                // expression. currentUser must exist in the page scope.
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "const { run: loadType, loading: treeLoading, data: treeView = [] } = useRequest(() => {");
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "return getCustomTypeTree({ CustomType: " + treeViewModel.UsedDefinedModeValue + ", BusinessManId: currentUser?.BusinessManID } as ParamsModel)");
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "})");
            }
            else
            {
                var TreeInterfaceName = GetTreeInterfaceName(treeViewModel);
                //省份
                String treePro = "";
                // With DataAuthority "2", the configured Province_Code leads the argument list,
                // followed by extra flags that depend on DataMode. Example: DataMode "1100" gives
                // "getServerpartTree(" plus Province_Code plus ", null, true, false)". DataMode
                // 1300 has no case here, so treePro stays empty and the service is called with no
                // arguments.
                if (treeViewModel.DataAuthority == "2")// 2指定省份 1地方服管理中心
                {
                    switch (treeViewModel.DataMode)
                    {
                        case "1000": treePro = treeViewModel.Province_Code + ", null, true"; break;
                        case "1100": treePro = treeViewModel.Province_Code + ", null, true, false"; break;
                        case "1200": treePro = treeViewModel.Province_Code + ", null, true"; break;
                        case "1400": treePro = treeViewModel.Province_Code + ", null, true, false"; break;
                        case "2000": treePro = treeViewModel.Province_Code + ", null, true"; break;
                        case "3000": treePro = treeViewModel.Province_Code + ", null, true"; break;
                        case "3100": treePro = treeViewModel.Province_Code + ", null, true, false"; break;
                    }
                }
                else if (treeViewModel.DataMode == "1300")
                {
                    // Outside DataAuthority "2", the owner-unit tree gets the literal argument 1
                    // instead of the user's province.
                    treePro = "1";
                }
                else
                {
                    // Every other mode scopes the tree to the logged-in user's ProvinceCode.
                    treePro = "currentUser?.ProvinceCode";
                }
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "// 加载服务区树");
                // Uses the same treeLoading and treeView names as the custom branch so the rest of
                // the page can rely on one set of names. No run function is exposed here.
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "const { loading: treeLoading, data: treeView = [] } = useRequest(() => { return " + TreeInterfaceName + "(" + treePro + ") })");
            }
            _Index.AppendLine("");
            if (treeViewModel.TreeViewType == "2")
            {
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "// 根据左侧选中的菜单加载右侧数据");
                // Menu keys are "type-value". For a leaf (type '1'), the parent's value from
                // keyPath becomes currenMenu. Example: key "1-25" with keyPath ["1-25","0-3"] sets
                // currenMenu to "3". Clicking parent "0-3" again while currenMenu is "3" returns
                // before the reload, though selectedId has already been updated.
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "const loadSelectedId = (item?: any) => {");
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "setSelectedId(item.selectedKeys || []) // 选中的子菜单key");
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "const [type, value] = item.key.split('-')");
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "if (type === '1' && item.keyPath) {");
                _Index.AppendLine(CommonHelper.GetTabChar(3) + "const newCurrentMenu = item.keyPath.length > 1 ? item.keyPath[1].split('-')[1] : item.keyPath[0].split('-')[1]");
                _Index.AppendLine(CommonHelper.GetTabChar(3) + "setCurrenMenu(newCurrentMenu)");
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "else {");
                _Index.AppendLine(CommonHelper.GetTabChar(3) + "const newCurrentMenu = value");
                _Index.AppendLine(CommonHelper.GetTabChar(3) + "// 父级菜单新老相等 并且触发点击为 点击父级菜单");
                _Index.AppendLine(CommonHelper.GetTabChar(3) + "if (newCurrentMenu === currenMenu && type === '0') {");
                _Index.AppendLine(CommonHelper.GetTabChar(4) + "return");
                _Index.AppendLine(CommonHelper.GetTabChar(3) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(3) + "setCurrenMenu(newCurrentMenu)");
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "}");
                // Reloads the table through actionRef, which the surrounding page must declare, so
                // the right-hand data follows the new selection.
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "actionRef?.current?.reload()");
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "// 生成左侧菜单");
                // Builds the menu recursively. Items with children become SubMenu and call
                // getMenuDom again on their children; items without children become Menu.Item. The
                // key falls back to value when an item has no key.
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "const getMenuDom = (data: any[], callback: (item: any) => void) => {");
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "return (data.map((element: any) => {");
                _Index.AppendLine(CommonHelper.GetTabChar(3) + "if (element.children && element.children.length > 0) {");
                _Index.AppendLine(CommonHelper.GetTabChar(4) + "return (");
                _Index.AppendLine(CommonHelper.GetTabChar(5) + "<SubMenu title={element.label}");
                _Index.AppendLine(CommonHelper.GetTabChar(6) + "icon={element.ico ? <Avatar src={element.ico} size={16} style={{ marginRight: 4 }} shape=\"square\" /> : null}");
                _Index.AppendLine(CommonHelper.GetTabChar(6) + "key={`${element.key || element.value}`}");
                _Index.AppendLine(CommonHelper.GetTabChar(6) + "onTitleClick={(item) => {");
                _Index.AppendLine(CommonHelper.GetTabChar(7) + "// 选中一级菜单");
                // currenMenu is wrapped in a template string so a numeric value compares equal to
                // the string split from the key. The callback only fires when a different parent
                // is clicked.
                _Index.AppendLine(CommonHelper.GetTabChar(7) + "if (!currenMenu || item.key.split('-')[1] !== `${currenMenu}`) {");
                _Index.AppendLine(CommonHelper.GetTabChar(8) + "callback.call(callback, item)");
                _Index.AppendLine(CommonHelper.GetTabChar(7) + "}");
                // Stops the title click from bubbling, so the parent click is handled only by this
                // callback.
                _Index.AppendLine(CommonHelper.GetTabChar(7) + "item.domEvent.stopPropagation();");
                _Index.AppendLine(CommonHelper.GetTabChar(6) + "}}");
                _Index.AppendLine(CommonHelper.GetTabChar(5) + ">");
                _Index.AppendLine(CommonHelper.GetTabChar(6) + "{element.children && element.children.length > 0 && getMenuDom(element.children, callback)}");
                _Index.AppendLine(CommonHelper.GetTabChar(5) + "</SubMenu>");
                _Index.AppendLine(CommonHelper.GetTabChar(4) + ")");
                _Index.AppendLine(CommonHelper.GetTabChar(3) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(3) + "return (<Menu.Item icon={element.ico ? <Avatar src={element.ico} size={16} shape=\"square\" /> : null}");
                _Index.AppendLine(CommonHelper.GetTabChar(4) + "key={`${element.key || element.value}`}>{element.label}</Menu.Item>)");
                _Index.AppendLine(CommonHelper.GetTabChar(2) + "}))");
                _Index.AppendLine(CommonHelper.GetTabChar(1) + "}");
            }
        }
        #endregion
    }
}
