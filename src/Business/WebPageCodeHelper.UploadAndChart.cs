/*
 * Writes React JSX source into a caller-supplied StringBuilder, one line per AppendLine, for
 * generated form and index pages. Indentation is a fixed level per line plus StartIndex, so a
 * caller can nest the same snippet deeper without changing it. The upload builder uses the
 * attachment layout settings to pick an image or a file uploader. The chart builder deserializes
 * each chart's saved editor JSON with Newtonsoft.Json to build that chart's props. The emitted
 * code uses names such as fileList, setFileList, handlePreview, beforeUpload, uploadFile,
 * deletePicture, priviewImage and FChart/SChart/TChart, so the rest of the generated page must
 * declare them.
 */
using System.Text;
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using Newtonsoft.Json;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
	public partial class WebPageCodeHelper
    {
        /// <summary>
        /// 根据配置生成表单页面的上传组件
        /// </summary>
        public static void BuildEditFileUpload(StringBuilder _Index, AttachmentLayoutModel attachmentLayoutModel, int StartIndex = 0)
        {
            // Every variant is wrapped in a full-width column (span 24) at level 6 + StartIndex,
            // and the column is closed at the end of the method.
            _Index.AppendLine(CommonHelper.GetTabChar(6 + StartIndex) + "<Col span={24}>");
            // Only the exact string "1" selects the image uploader. Any other value, including
            // null or an empty string, falls through to the general file uploader.
            if (attachmentLayoutModel.Attachment_Type == "1")
            {
                // 图片上传组件
                if (attachmentLayoutModel.UploadAttachment)
                {
                    _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "<ProFormUploadButton");
                    _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "name=\"files\"");
                    _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "label=\"" + attachmentLayoutModel.AttachmentTitle + "\"");
                    _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "fileList={fileList}");
                    _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "listType=\"picture-card\"");
                    _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "fieldProps={{");
                    _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "beforeUpload,");
                    // With maxCount 1 and setFileList(list) replacing the whole list after each
                    // upload, the image field holds at most one picture.
                    _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "maxCount: 1,");
                    _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "onPreview: handlePreview,");
                    _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "customRequest: async (info) => {");
                    _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "const formData = new FormData();");
                    _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "formData.append('files', info.file);");
                    // ShowAttachmentValue is written into the generated code as the TableType form
                    // field sent with each upload.
                    _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "formData.append('TableType', '" + attachmentLayoutModel.ShowAttachmentValue + "');");
                    _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "formData.append('ImageName', typeof info.file !== 'string' ? info.file?.name : '');");
                    // 调用上传图片的接口函数
                    _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "if (info.filename) {");
                    _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "const success = await uploadFile(formData)");
                    _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "if (success) {");
                    _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "const list = [{");
                    _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "uid: `${success.ImageId}`, // 注意，这个uid一定不能少，否则上传失败");
                    _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "name: success.ImageName,");
                    _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "status: 'done',");
                    _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "url: success.ImageUrl, // url 是展示在页面上的绝对链接");
                    _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "imgUrl: success.ImagePath  // + success.ImageUrl,");
                    _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "}]");
                    _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "setFileList(list)");
                    _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "}");
                    _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "} else {");
                    _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "message.error(\"您上传的图片不存在.\")");
                    _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "}");
                    _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "},");
                    // In the image variant, confirming a removal only drops the matching uid from
                    // a copy of fileList. No delete request is emitted, unlike the file variant,
                    // which calls deletePicture.
                    _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "onChange: async (info: any) => {");
                    _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "if (info.file.status === 'removed') {");
                    _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "confirm({");
                    _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "title: '确认删除该图片吗？',");
                    _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "icon: <ExclamationCircleOutlined />,");
                    _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "// content: 'When clicked the OK button, this dialog will be closed after 1 second',");
                    _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "async onOk() {");
                    _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "const deleteLoading = message.loading('正在删除...')");
                    _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "try {");
                    _Index.AppendLine(CommonHelper.GetTabChar(14 + StartIndex) + "const deleteIndex = fileList?.findIndex((n: any) => n.uid === info.file.uid)");
                    _Index.AppendLine(CommonHelper.GetTabChar(14 + StartIndex) + "if (deleteIndex !== -1) {");
                    // A copy is spliced and then passed to setFileList, so the state value is
                    // replaced rather than changed in place.
                    _Index.AppendLine(CommonHelper.GetTabChar(15 + StartIndex) + "const files = [...fileList]");
                    _Index.AppendLine(CommonHelper.GetTabChar(15 + StartIndex) + "files.splice(deleteIndex, 1)");
                    _Index.AppendLine(CommonHelper.GetTabChar(15 + StartIndex) + "setFileList(files)");
                    _Index.AppendLine(CommonHelper.GetTabChar(14 + StartIndex) + "}");
                    _Index.AppendLine(CommonHelper.GetTabChar(14 + StartIndex) + "deleteLoading()");
                    _Index.AppendLine(CommonHelper.GetTabChar(14 + StartIndex) + "return true");
                    _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "} catch (error) {");
                    _Index.AppendLine(CommonHelper.GetTabChar(14 + StartIndex) + "deleteLoading()");
                    _Index.AppendLine(CommonHelper.GetTabChar(14 + StartIndex) + "message.error(\"删除失败\")");
                    _Index.AppendLine(CommonHelper.GetTabChar(14 + StartIndex) + "return false");
                    _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "}");
                    _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "},");
                    _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "onCancel() { },");
                    _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "});");
                    _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "}");
                    _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "}");
                    // These two separate closing braces end the fieldProps object and then the JSX
                    // expression, which together match the "{{" opened above.
                    _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "}");
                    _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "}");
                    _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "/>");
                    _Index.AppendLine("");
                }
                // 图片操作组件
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "{/* 图片预览组件 */}");
                // The preview group is only rendered while fileList has entries. It sits in a
                // hidden div, and its popup opens whenever imagePreviewVisible is true.
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "{fileList && fileList.length > 0 && <div style={{ display: 'none' }}>");
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "<Image.PreviewGroup");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "preview={{");
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "visible: imagePreviewVisible,");
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "onVisibleChange: vis => {");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "setImagePreviewVisible(vis)");
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "}}>");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "{");
                // Each preview image uses its url as both source and React key, so two entries
                // with the same url share a key.
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "fileList.map((n) => <Image src={n.url} key={n.url} />)");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "</Image.PreviewGroup>");
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "</div>}");
            }
            else
            {
                // 文件上传组件
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "{/* 上传文件组件 */}");
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "<ProFormUploadButton");
                // The form field is named ImgList, while fieldProps below sets the upload
                // component's own name to 'files'.
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "name=\"ImgList\"");
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "title=\"选择文件\"");
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "label=\"上传文件\"");
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "wrapperCol={{ span: 20 }}");
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "labelCol={{ span: 3 }}");
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "// max={0} // 设置每次上传文件的个数");
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "// 附件默认要求必传，可以取消限制");
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "rules={[");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "{");
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "required: true,");
                // The required-rule message adds the accepted types with dots removed; for
                // example, ".pdf,.docx" appears as "pdf,docx". If Accept_Type is null, empty or
                // whitespace, the suffix is left out.
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "message: \'请上传资质文件" + (!string.IsNullOrWhiteSpace(attachmentLayoutModel.Accept_Type) ? ("，文件类型为" + attachmentLayoutModel.Accept_Type.Replace(".", "")) : "") + "\',");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "]}");
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "fieldProps={{");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "name: 'files',");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "// listType: 'picture-card',");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "className: 'upload-list-inline',");
                // This check only skips an exactly empty string. A whitespace-only Accept_Type is
                // still written as the accept value, and null gives accept: ''.
                if (attachmentLayoutModel.Accept_Type != "")
                {
                    _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "accept: '" + attachmentLayoutModel.Accept_Type + "', // 上传的文件格式");
                }

                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "// defaultFileList: priviewFileList,");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "fileList,");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "multiple: true,");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "onPreview: async (file) => {");
                // Preview in the generated code works like this. A file with an image/ MIME type
                // is shown as base64 when it has no url or preview yet, and by url otherwise.
                // Other files are checked by the last dot-separated part of fileName: png, jpg or
                // jpeg shows the url as an image, and anything else with a url, such as
                // "report.pdf", opens in a new window.
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "if (file.type && file.type?.indexOf('image/') > -1) { // 未上传的文件 如果是图片类型的");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "if (!file.url && !file.preview) {");
                _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "setPriviewImage(await getBase64(file))");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "} else {");
                _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "setPriviewImage(file?.url)");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "} else {");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "const filenameSplitPointArr = file.fileName?.split('.') || []");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "if (['png', 'jpg', 'jpeg'].indexOf(filenameSplitPointArr[filenameSplitPointArr?.length - 1]) > -1) {");
                _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "setPriviewImage(file?.url)");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "else if (file?.url) {");
                _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "window.open(file?.url)");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "},");
                // Returning false from beforeUpload stops the upload component from sending the
                // request itself. The chosen files are only added to fileList, for the page to
                // send later.
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "beforeUpload: (file, files) => {");
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "setFileList([...fileList, ...files])");
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "return false");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "},");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "onChange: async (info: any) => {");
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "if (info.file.status === 'removed') {");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "// 如果在待上传列表中找到，则说明当前图片没有上传服务器，可直接删除");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "const index = fileList.findIndex(n => n.uid === info.file.uid);");
                _Index.AppendLine("");
                // A file without deletepath was never stored on the server, so it is removed
                // locally at once. Only server-side files go through the confirm dialog and
                // deletePicture.
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "if (!info.file?.deletepath) {");
                _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "const newFileList = fileList.slice();");
                _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "newFileList.splice(index, 1);");
                _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "setFileList(newFileList)");
                _Index.AppendLine("");
                _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "return");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "confirm({");
                _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "title: '确认删除该文件吗？',");
                _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "icon: <ExclamationCircleOutlined />,");
                _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "async onOk() {");
                _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "const deleteLoading = message.loading('正在删除...')");
                // deletePicture receives the stored path, the uid, an empty string and
                // Storage_TableName. Storage_TableName is inserted inside single quotes in the
                // generated call.
                _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "const success = await deletePicture(info.file?.deletepath, info.file?.uid, '', '" + attachmentLayoutModel.Storage_TableName + "')");
                _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "deleteLoading()");
                _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "if (success) {");
                // The list is only trimmed when deletePicture reports success, so a failed delete
                // leaves the entry visible with an error message.
                _Index.AppendLine(CommonHelper.GetTabChar(14 + StartIndex) + "const files = [...fileList]");
                _Index.AppendLine(CommonHelper.GetTabChar(14 + StartIndex) + "files.splice(index, 1)");
                _Index.AppendLine(CommonHelper.GetTabChar(14 + StartIndex) + "setFileList(files)");
                _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "else {");
                _Index.AppendLine(CommonHelper.GetTabChar(14 + StartIndex) + "message.error(\"删除失败\")");
                _Index.AppendLine(CommonHelper.GetTabChar(13 + StartIndex) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "},");
                _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "onCancel() {");
                _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "},");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "});");
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "}}");
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "/>");
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "{/* 查看文件组件 */}");
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "<div style={{ display: 'none' }}>");
                // This hidden Image is the viewer for onPreview. Any non-empty priviewImage makes
                // its preview visible, and closing the preview clears priviewImage, which hides it
                // again.
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "<Image width={100} height={100} src={priviewImage} style={{ objectFit: \"contain\", display: 'none' }}");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "preview={{");
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "visible: !!priviewImage,");
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "onVisibleChange: value => {");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "if (!value) {");
                _Index.AppendLine(CommonHelper.GetTabChar(12 + StartIndex) + "setPriviewImage(\'\');");
                _Index.AppendLine(CommonHelper.GetTabChar(11 + StartIndex) + "}");
                _Index.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "},");
                _Index.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "}} />");
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "</div>");
            }
            // Both branches end here, so the column opened at the start is always closed at the
            // same indent.
            _Index.AppendLine(CommonHelper.GetTabChar(6 + StartIndex) + "</Col>");
        }

        /// <summary>
        /// 创建首页的图表区域
        /// </summary>
        public static void BuildIndexChart(StringBuilder _Index,WebPageCodeModel webPageCodeModel,int ChartCount, int StartIndex)
        {
            // Integer division gives each chart column its xl width. For example, ChartCount 2
            // gives 12, 3 gives 8, and 5 gives 4, which leaves 4 of 24 columns unused. ChartCount
            // 0 throws DivideByZeroException. The width is based on ChartCount, not on how many
            // charts are actually emitted below, so the caller must pass a matching count for the
            // row to fill.
            int span = 24 / ChartCount;
            // The Row is always emitted and closed, so if none of the three charts qualifies, the
            // output is an empty Row.
            _Index.AppendLine(CommonHelper.GetTabChar(5 + StartIndex) + "<Row gutter={24}>");
            // A chart is only emitted when both its value and its saved editor JSON are non-blank.
            // The JSON is deserialized into ChartSettingModel to get the list of props to pass to
            // the chart.
            if (!string.IsNullOrWhiteSpace(webPageCodeModel.webChartModel.FChartValue) && !string.IsNullOrWhiteSpace(webPageCodeModel.webChartModel.FChartSession))
            {
                string paramsData = "";
                var chartParamsData = JsonConvert.DeserializeObject<ChartSettingModel>(webPageCodeModel.webChartModel.FChartSession);//图表编辑器保存数据
                if (chartParamsData.ParamsDataList != null && chartParamsData.ParamsDataList.Count > 0)
                {
                    foreach (ParamsDataModel paramsDataModel in chartParamsData.ParamsDataList)
                    {
                        // The first prop is prefixed with a space and each later one with a line
                        // break and level 9 + StartIndex indentation. ChartParams is lower-cased,
                        // while RequestParams is kept as written. For example, ChartParams "Year"
                        // with RequestParams "year" gives " year={searchParams?.year}".
                        paramsData += (paramsData == "" ? " " : "\r\n" + CommonHelper.GetTabChar(9 + StartIndex)) + paramsDataModel.ChartParams.ToLower() + "={searchParams?." + paramsDataModel.RequestParams + "}"; 
                    }
                }
                // Only the first chart column gets paddingBottom 10. Below the xl breakpoint every
                // column takes the full 24 width, so charts stack.
                _Index.AppendLine(CommonHelper.GetTabChar(6 + StartIndex) + "<Col xl={" + span.ToString() + "} lg={24} md={24} sm={24} xs={24} style={{ paddingBottom: 10, }}>");
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "{/* " + webPageCodeModel.webChartModel.FChartText + " */}");
                // The Suspense fallback is null, so nothing is rendered in the column while the
                // chart suspends.
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "<Suspense fallback={null}>");
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "<FChart" + paramsData + " />");
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "</Suspense>");
                _Index.AppendLine(CommonHelper.GetTabChar(6 + StartIndex) + "</Col>");
            }
            // The second chart repeats the same steps with the S fields and emits SChart.
            if (!string.IsNullOrWhiteSpace(webPageCodeModel.webChartModel.SChartValue) && !string.IsNullOrWhiteSpace(webPageCodeModel.webChartModel.SChartSession))
            {
                string paramsData = "";
                var chartParamsData = JsonConvert.DeserializeObject<ChartSettingModel>(webPageCodeModel.webChartModel.SChartSession);//图表编辑器保存数据
                if (chartParamsData.ParamsDataList != null && chartParamsData.ParamsDataList.Count > 0)
                {
                    foreach (ParamsDataModel paramsDataModel in chartParamsData.ParamsDataList)
                    {
                        paramsData += (paramsData == "" ? " " : "\r\n" + CommonHelper.GetTabChar(9 + StartIndex)) + paramsDataModel.ChartParams.ToLower() + "={searchParams?." + paramsDataModel.RequestParams + "}";
                    }
                }
                _Index.AppendLine(CommonHelper.GetTabChar(6 + StartIndex) + "<Col xl={" + span.ToString() + "} lg={24} md={24} sm={24} xs={24}>");
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "{/* " + webPageCodeModel.webChartModel.SChartText + " */}");
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "<Suspense fallback={null}>");
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "<SChart" + paramsData + " />");
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "</Suspense>");
                _Index.AppendLine(CommonHelper.GetTabChar(6 + StartIndex) + "</Col>");
            }
            // The third chart repeats the same steps with the T fields and emits TChart. The order
            // F, S, T fixes their left-to-right order in the row.
            if (!string.IsNullOrWhiteSpace(webPageCodeModel.webChartModel.TChartValue) && !string.IsNullOrWhiteSpace(webPageCodeModel.webChartModel.TChartSession))
            {
                string paramsData = "";
                var chartParamsData = JsonConvert.DeserializeObject<ChartSettingModel>(webPageCodeModel.webChartModel.TChartSession);//图表编辑器保存数据
                if (chartParamsData.ParamsDataList != null && chartParamsData.ParamsDataList.Count > 0)
                {
                    foreach (ParamsDataModel paramsDataModel in chartParamsData.ParamsDataList)
                    {
                        paramsData += (paramsData == "" ? " " : "\r\n" + CommonHelper.GetTabChar(9 + StartIndex)) + paramsDataModel.ChartParams.ToLower() + "={searchParams?." + paramsDataModel.RequestParams + "}";
                    }
                }
                _Index.AppendLine(CommonHelper.GetTabChar(6 + StartIndex) + "<Col xl={" + span.ToString() + "} lg={24} md={24} sm={24} xs={24}>");
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "{/* " + webPageCodeModel.webChartModel.TChartText + " */}");
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "<Suspense fallback={null}>");
                _Index.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "<TChart" + paramsData + " />");
                _Index.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "</Suspense>");
                _Index.AppendLine(CommonHelper.GetTabChar(6 + StartIndex) + "</Col>");
            }
            // The row closes at the same level as it opened, 5 + StartIndex.
            _Index.AppendLine(CommonHelper.GetTabChar(5 + StartIndex) + "</Row>");
        }
    }
}
