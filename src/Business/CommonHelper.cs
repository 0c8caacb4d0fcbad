/*
 * Holds static helpers for a page that generates source code. It reshapes table and column names
 * into identifiers, maps database column metadata and model format codes to type keywords, and
 * appends indented snippets of generated C# and front-end code to a StringBuilder. Generated text
 * is written to local disk or sent by HTTP POST. The page's control values are saved as a tree of
 * CODEBUILDER rows (a root row with PID -1, one child per control, grandchildren per grid row or
 * session entry) and read back into the controls. Save and read must agree on CONTROL_ID keys and
 * JSON layouts.
 */
using HZQR.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using SuperMap.RealEstate.ServiceModel;
using SuperMap.RealEstate.Web.UI.WebControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    /// <summary>
    /// 业务类公共类
    /// </summary>
    public class CommonHelper
    {
        #region 名称处理--获取模型名称

        /// <summary>
        /// 获取模型名称
        /// </summary>
        /// <param name="className"></param>
        /// <returns></returns>
        public static string GetClassModelName(string className)
        {
            // Builds the name from GetULClassName, so "ORDER" becomes "OrderModel" and
            // "order_item" becomes "Order_itemModel". An empty className throws in Substring.
            return GetULClassName(className) + "Model";
        }

        /// <summary>
        /// 先大写一个字母后全部小写
        /// </summary>
        /// <param name="className"></param>
        /// <returns></returns>
        public static string GetULClassName(string className)
        {
            // Only the first character is upper-cased and every later character is lowered, so
            // "sALES" gives "Sales" and "orderItem" gives "Orderitem". An empty string throws
            // ArgumentOutOfRangeException because Substring(0, 1) needs at least one character.
            return className.Substring(0, 1).ToUpper() + className.Substring(1, className.Length - 1).ToLower();
        }

        /// <summary>
        /// 首字母小写
        /// </summary>
        /// <param name="className"></param>
        /// <returns></returns>
        public static string GetLUName(string className)
        {
            // Turns an underscore-separated name into lower camel case. The first segment is fully
            // lowered and each later segment goes through GetULClassName. For example
            // "USER_ROLE_ID" gives "user" + "Role" + "Id" = "userRoleId". A double underscore
            // yields an empty segment, and GetULClassName throws on it.
            string LULName = className.Split('_')[0].ToLower();
            // Starts at 1 because segment 0 was already added in lower case. The string is split
            // again on every pass, so the count and the segments always come from the unchanged
            // className.
            for (int i = 1; i < className.Split('_').Length; i++)
            {
                LULName += CommonHelper.GetULClassName(className.Split('_')[i]);
            }
            return LULName;
        }

        /// <summary>
        /// 首字母小写
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetFLName(string name)
        {
            // Unlike GetULClassName, only the first character changes and the rest keeps its case,
            // so "OrderItem" gives "orderItem". An empty name throws in Substring.
            return name.Substring(0, 1).ToLower() + name.Substring(1, name.Length - 1);
        }

        #endregion 名称处理--获取模型名称

        #region 生成代码

        /// <summary>
        /// 转义参数类型
        /// 参数类型：0.string，1.number，2.date，3.Bool，4.obj，5.list（没定义）
        /// 模型数据类型：0.字符串，1.整数，2.实数，3.布尔，4.日期，5.关键词匹配，6.模型，7.模型列表
        /// </summary>
        /// <param name="ModelFormat"></param>
        /// <returns></returns>
        public static string TranslateModelFormat(string ModelFormat, int? DataType = null)
        {
            // Any code outside "0" to "7" returns an empty string. Codes "6" and "7" also need
            // DataType, and fall back to an empty string when it is null or an unlisted value.
            switch (ModelFormat)
            {
                case "0":
                    return "string";

                case "1":
                    return "number";

                case "2":
                    return "date";

                case "3":
                    return "bool";

                case "4":
                    return "object";

                case "5":
                    return "list";

                // Format "6" depends on DataType: 0 gives "searchmodel", 1 gives "nestingmodel",
                // and anything else gives an empty string.
                case "6":
                    if (DataType != null)
                    {
                        switch (DataType)
                        {
                            case 0:
                                return "searchmodel";

                            case 1:
                                return "nestingmodel";
                        }
                    }
                    return "";

                // Format "7" only has a keyword for DataType 1 ("nestingmodellist"). DataType 0,
                // null or any other value returns an empty string.
                case "7":
                    if (DataType != null)
                    {
                        switch (DataType)
                        {
                            case 1:
                                return "nestingmodellist";
                        }
                    }
                    return "";

                default:
                    return "";
            }
        }

        /// <summary>
        /// 转义数据类型
        /// </summary>
        /// <param name="_DataRow"></param>
        /// <returns></returns>
        public static string TransferDataType(DataRow _DataRow)
        {
            // "string" is the fallback for every DATA_TYPE other than NUMBER and DATE, so text,
            // large-object and unknown types all generate string properties.
            string strTempDataType = "string";
            switch (_DataRow["DATA_TYPE"].ToString())
            {
                case "NUMBER":
                    // The scale check comes first, so any column with decimals becomes double?
                    // whatever its precision. Otherwise precision picks the integer width. Worked
                    // cases: NUMBER(10,2) gives double?, NUMBER(12) gives long?, NUMBER(10) gives
                    // int? (10 is not above 10 but is above 4), and NUMBER(4) gives short?.
                    if (_DataRow["DATA_SCALE"].TryParseToInt() > 0)
                    {
                        strTempDataType = "double?";
                    }
                    else if (_DataRow["DATA_PRECISION"].TryParseToInt() > 10)
                    {
                        // Precision 11 or more needs long? because such values can exceed the int
                        // range.
                        strTempDataType = "long?";
                    }
                    else if (_DataRow["DATA_PRECISION"].TryParseToInt() > 4)
                    {
                        // Precision 5 through 10 maps to int?.
                        strTempDataType = "int?";
                    }
                    else
                    {
                        // Reached when the precision value does not parse to a number above 4.
                        strTempDataType = "short?";
                    }
                    break;

                case "DATE":
                    strTempDataType = "DateTime?";
                    break;
            }
            return strTempDataType;
        }

        /// <summary>
        /// Overload keyed by a model data type code rather than a column row. "1" gives decimal?,
        /// "2" gives DateTime?, and every other code gives string. ToLower does not change digit
        /// codes. A null argument throws.
        /// </summary>
        public static string TransferDataType(string ModelDataType)
        {
            string strTempDataType = "string";
            switch (ModelDataType.ToLower())
            {
                case "1":
                    strTempDataType = "decimal?";
                    break;

                case "2":
                    strTempDataType = "DateTime?";
                    break;
            }
            return strTempDataType;
        }

        /// <summary>
        /// 获取需要的TAB字符
        /// </summary>
        /// <param name="TabCount">制表符数量</param>
        /// <returns></returns>
        public static string GetTabChar(int TabCount = 1)
        {
            // Produces spaces, not tab characters: four per level, so GetTabChar(3) returns 12
            // spaces. A zero or negative count returns an empty string because the loop never
            // runs.
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = TabCount * 4; i > 0; i--)
            {
                stringBuilder.Append(" ");
            }
            return stringBuilder.ToString();
        }

        #endregion 生成代码


        #region 保存工单代码

        /// <summary>
        /// 保存文件，先删除后写入
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileText"></param>
        public static void SaveFile(string fileName, string fileText)
        {
            // The loop keeps deleting until File.Exists reports false. The write then always
            // starts from a fresh file instead of overwriting one. The target directory must
            // already exist, or WriteAllText throws.
            while (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            // The extension check ignores case through ToLower, so ".BAT" also matches.
            // Encoding.ASCII replaces every non-ASCII character with '?', so batch text must stay
            // ASCII to survive unchanged.
            if (fileName.ToLower().EndsWith(".bat"))
            {
                File.WriteAllText(fileName, fileText, Encoding.ASCII);
            }
            else
            {
                // UTF8Encoding(false) writes UTF-8 without a byte order mark. The generated file
                // therefore starts directly with its first character.
                File.WriteAllText(fileName, fileText, new UTF8Encoding(false));
            }
        }

        /// <summary>
        /// 保存文件，先删除后写入
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileText"></param>
        public static void SaveFile(string fileDir, string fileName, string fileText, string postUrl = "http://203.0.113.8:8010/publish/FileUpload.ashx")
        {
            // An empty or whitespace postUrl writes to fileDir + "\\" + fileName on local disk
            // without creating fileDir. Any other value uploads the text instead. The default
            // postUrl is a fixed endpoint, so callers that omit the argument upload. SaveChartFile
            // defaults to an empty URL and so writes locally.
            if (string.IsNullOrWhiteSpace(postUrl))
            {
                SaveFile(fileDir + "\\" + fileName, fileText);
            }
            else
            {
                // The body is sent as raw UTF-8 bytes with a text/plain type. The upload endpoint
                // learns the target name and folder only from the custom headers set below.
                string fileType = "text/plain";
                //获取字符串的字节数据
                byte[] bs = Encoding.UTF8.GetBytes(fileText);
                // FileSize counts bytes, not characters. A two-character Chinese string such as
                // "文件" is 6 bytes in UTF-8, so the header would be "6".
                string length = bs.Length.ToString();

                //建立post请求
                HttpWebRequest httprequest = (HttpWebRequest)WebRequest.Create(postUrl);
                httprequest.Method = "POST";
                httprequest.ContentType = fileType;
                httprequest.ContentLength = bs.Length;
                // Header values go through HttpContext.Current.Server.UrlEncode, so non-ASCII file
                // names and backslashes in fileDir become percent-escapes. This branch needs a
                // live HTTP request context; HttpContext.Current is null on a thread outside a
                // request.
                httprequest.Headers.Add("FileName", HttpContext.Current.Server.UrlEncode(fileName));
                httprequest.Headers.Add("FileDir", HttpContext.Current.Server.UrlEncode(fileDir));
                httprequest.Headers.Add("FileType", HttpContext.Current.Server.UrlEncode(fileType));
                httprequest.Headers.Add("FileSize", length);

                #region 传输文件失败（最后判断）

                // The whole byte array is written before GetResponse is called. ContentLength was
                // set to bs.Length, so the request stream expects exactly that many bytes.
                using (var stream = httprequest.GetRequestStream())
                {
                    //写入流
                    stream.Write(bs, 0, bs.Length);
                    stream.Close();
                }
                // The server's reply text is appended to a daily log whose name is the date in
                // yyyyMMdd plus "_Transmission". Network or HTTP errors are not caught here and
                // reach the caller.
                using (StreamReader sr = new StreamReader(((HttpWebResponse)httprequest.GetResponse()).GetResponseStream(), Encoding.UTF8))
                {
                    LogUtil.WriteLog(null, sr.ReadToEnd(), DateTime.Now.ToString("yyyyMMdd") + "_Transmission");
                }

                #endregion 传输文件失败（最后判断）
            }
        }

        /// <summary>
        /// 保存文件，先删除后写入
        /// </summary>
        /// <param name="chartSession">ViewState["ChartSession"].ToString()</param>
        /// <param name="chartTitle">图表标题</param>
        /// <param name="txtChart_tsx">文本框内容</param>
        /// <param name="fileDir"></param>
        /// <param name="fileName"></param>
        /// <param name="postUrl"></param>
        public static void SaveChartFile(ServiceModel.Transaction transaction, string chartSession, string chartTitle, string txtChart_tsx,
            string fileDir, string fileName, int? passportInfoID = null, string passportInfoName = "", string postUrl = "")
        {
            // chartSession is JSON held in view state. Malformed JSON throws from JsonConvert. A
            // JSON null yields a null model, which skips the database step but still saves the
            // file.
            ChartSettingModel chartSettingModel = JsonConvert.DeserializeObject<Business.Models.ChartSettingModel>(chartSession);

            #region 保存数据库

            // Links a page path to an interface only once. It searches by PAGE_URL and
            // INTERFACE_ID and inserts a row only when Search returns false, so saving the same
            // chart again adds no duplicate row.
            if (chartSettingModel != null && !string.IsNullOrWhiteSpace(chartSettingModel.InterfaceId))
            {
                RTPAGEINTERFACE rTPAGEINTERFACE = new RTPAGEINTERFACE(transaction);
                rTPAGEINTERFACE.AddSearchParameter("PAGE_URL", fileDir + "\\" + fileName);
                rTPAGEINTERFACE.AddSearchParameter("INTERFACE_ID", chartSettingModel.InterfaceId);
                if (!rTPAGEINTERFACE.Search())
                {
                    // ResetProperty clears the entity before the new values are assigned. The
                    // insert then carries only the fields set below.
                    rTPAGEINTERFACE.ResetProperty();
                    rTPAGEINTERFACE.PAGE_NAME = chartTitle;
                    rTPAGEINTERFACE.PAGE_URL = fileDir + "\\" + fileName;
                    // InterfaceId is a string in the model and is converted with TryParseToInt for
                    // the integer column. The search above used the raw string.
                    rTPAGEINTERFACE.INTERFACE_ID = chartSettingModel.InterfaceId.TryParseToInt();
                    rTPAGEINTERFACE.STAFF_ID = passportInfoID;
                    rTPAGEINTERFACE.STAFF_NAME = passportInfoName;
                    rTPAGEINTERFACE.OPERATE_DATE = DateTime.Now;
                    rTPAGEINTERFACE.Insert();
                }
            }

            #endregion 保存数据库

            // With no postUrl the directory is created first, because the two-argument SaveFile
            // does not create it. With a URL the text goes to the upload overload, which passes
            // fileDir and fileName as headers.
            if (string.IsNullOrWhiteSpace(postUrl))
            {
                if (!Directory.Exists(fileDir))
                {
                    Directory.CreateDirectory(fileDir);
                }
                SaveFile(fileDir + "\\" + fileName, txtChart_tsx);
            }
            else
            {
                SaveFile(fileDir, fileName, txtChart_tsx, postUrl);
            }
        }


        #endregion 前端代码

        #region 其他辅助方法

        /// <summary>
        /// 首字母大小写
        /// </summary>
        /// <param name="input"></param>
        /// <param name="ToUpper">true为大写，false为小写</param>
        /// <returns></returns>
        public static string FirstLetterTransfer(string input, bool ToUpper)
        {
            // First() throws InvalidOperationException on an empty string, and a null input throws
            // too. Only the first character changes: ("abc", true) gives "Abc" and ("ABC", false)
            // gives "aBC".
            if (ToUpper)
            {
                input = input.First().ToString().ToUpper() + input.Substring(1);
            }
            else
            {
                input = input.First().ToString().ToLower() + input.Substring(1);
            }
            return input;
        }

        #endregion 其他辅助方法

        #region 下拉框辅助方法

        //User Begin【复制下拉框】

        /// <summary>
        /// 复制下拉框
        /// </summary>
        /// <param name="dropDownListEx"></param>
        /// <param name="dropDownListCopy"></param>
        /// <param name="bindingValue">绑定值，当绑定值不为空时只会复制层级0的绑定值对应的选项</param>
        public static void CopyDropDownlist(DropDownListEx dropDownListEx, DropDownListEx dropDownListCopy, string bindingValue = null)
        {
            // Items are appended to dropDownListCopy without clearing it, so calling twice
            // duplicates entries. A blank bindingValue copies every item with its original Level.
            // Otherwise only the first item whose Value equals bindingValue is copied, flattened
            // to level 0.
            foreach (ListItemEx listItemEx in dropDownListEx.Items)
            {
                if (string.IsNullOrWhiteSpace(bindingValue) || bindingValue == listItemEx.Value)
                {
                    // A new ListItemEx is built for each source item, so the copy holds its own
                    // item objects rather than the source's instances.
                    ListItemEx selectItemEx = new ListItemEx()
                    {
                        ColorStringEx = listItemEx.ColorStringEx,
                        GroupIndex = listItemEx.GroupIndex,
                        Text = listItemEx.Text,
                        Value = listItemEx.Value,
                        Level = string.IsNullOrWhiteSpace(bindingValue) ? listItemEx.Level : 0,
                        Enabled = listItemEx.Enabled
                    };
                    dropDownListCopy.Items.Add(selectItemEx);
                    // With a binding value the loop ends after the first match. Later items with
                    // the same Value are not copied.
                    if (!string.IsNullOrWhiteSpace(bindingValue))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 复制下拉框
        /// </summary>
        /// <param name="dropDownListEx"></param>
        /// <param name="dropDownListCopy"></param>
        /// <param name="bindingValue">绑定值，当绑定值不为空时只会复制层级0的绑定值对应的选项</param>
        public static void CopyDropDownlist(DropDownListEx dropDownListEx, DropDownListEx dropDownListCopy, List<string> bindingValues)
        {
            // A null or empty list copies every item with its own Level. Otherwise each item whose
            // Value is in the list is copied at level 0. Order follows the source list, not
            // bindingValues, and there is no early exit, so duplicate source values are all
            // copied.
            foreach (ListItemEx listItemEx in dropDownListEx.Items)
            {
                if (bindingValues == null || bindingValues.Count == 0 || bindingValues.Contains(listItemEx.Value))
                {
                    ListItemEx selectItemEx = new ListItemEx()
                    {
                        ColorStringEx = listItemEx.ColorStringEx,
                        GroupIndex = listItemEx.GroupIndex,
                        Text = listItemEx.Text,
                        Value = listItemEx.Value,
                        Level = bindingValues == null || bindingValues.Count == 0 ? listItemEx.Level : 0,
                        Enabled = listItemEx.Enabled
                    };
                    dropDownListCopy.Items.Add(selectItemEx);
                }
            }
        }

        /// <summary>
        /// 下拉框选择的内容
        /// </summary>
        /// <param name="dropDownListEx"></param>
        /// <param name="SpecialType">是否限定查询，查询含有【】的文字】</param>
        /// <returns></returns>
        public static string GetSelectedContent(DropDownListEx dropDownListEx, bool SpecialType = false)
        {
            // SelectedValue is treated as a comma-separated list of values so multi-select lists
            // work. Texts are joined in source-item order. Example: SelectedValue "5,2" with item
            // 2 "A【x】" before item 5 "B" gives "A【x】,B".
            string selectValue = "";
            List<string> selectList = dropDownListEx.SelectedValue.Split(',').ToList();
            foreach (ListItemEx listItemEx in dropDownListEx.Items)
            {
                if (selectList.Contains(listItemEx.Value))
                {
                    // With SpecialType only the text before the first 【 is kept, so "A【x】" becomes
                    // "A". A text with no 【 is kept whole.
                    selectValue += (selectValue == "" ? "" : ",") + (SpecialType ? listItemEx.Text.Split('【')[0] : listItemEx.Text);
                }
            }
            return selectValue;
        }

        #endregion

        //User End

        /// <summary>
        /// Http Post请求
        /// </summary>
        /// <param name="postDataStr">Post数据</param>
        /// <param name="RequestUrl">请求Url</param>
        /// <param name="ContentType">请求内容类型：application/json</param>
        /// <param name="timeout">过期时间，单位秒</param>
        /// <returns></returns>
        public static string HttpUrlPost(string postDataStr, string RequestUrl, string ContentType = "application/x-www-form-urlencoded", int timeout = 0)
        {
            // Failures never throw. Any exception is logged and its ToString() text is returned in
            // place of a response body, so callers see failure text and a response body as the
            // same kind of string.
            try
            {
                // A new CookieContainer per call lets the request accept cookies from the
                // response, but they are not kept for the next call.
                CookieContainer cookie = new CookieContainer();
                byte[] byteArray = Encoding.UTF8.GetBytes(postDataStr);
                // ServicePointManager.ServerCertificateValidationCallback is static, so this
                // assignment applies to every later HTTPS request in the process, not only this
                // one. CheckValidationResult accepts a certificate only when there are no policy
                // errors.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                HttpWebRequest webReq = (HttpWebRequest)HttpWebRequest.Create(RequestUrl);
                if (timeout > 0)
                {
                    // timeout is given in seconds and HttpWebRequest.Timeout takes milliseconds,
                    // so 30 becomes 30000. A value of 0 or less leaves the request's default
                    // timeout.
                    webReq.Timeout = timeout * 1000;
                }

                webReq.Method = "POST";
                // KeepAlive false asks for the connection to be closed after this request rather
                // than kept in the pool.
                webReq.KeepAlive = false;
                webReq.ContentType = ContentType;
                webReq.CookieContainer = cookie;
                webReq.ContentLength = byteArray.Length;

                using (Stream reqstr = webReq.GetRequestStream())
                {
                    reqstr.Write(byteArray, 0, byteArray.Length);
                }

                using (HttpWebResponse response = (HttpWebResponse)webReq.GetResponse())
                {
                    // The body is decoded as UTF-8 whatever charset the response header declares.
                    StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8"));
                    return sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // Both the posted data and the URL are written to the error log with the
                // exception, which ties a failure to its request.
                ErrorLogHelper.Write(ex, "Post请求", "Post请求：" + postDataStr + "，" + RequestUrl);
                return ex.ToString();
            }
        }

        public static bool CheckValidationResult(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            // Returns true only when the chain and name checks reported no errors, the same
            // outcome as default validation.
            return errors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Follows the same pattern as HttpUrlPost: the same global certificate callback, a timeout
        /// in seconds, and exception text returned instead of thrown. ContentType is set although a
        /// GET sends no body.
        /// </summary>
        public static string HttpUrlGet(string RequestUrl, string ContentType = "application/x-www-form-urlencoded", int timeout = 0)
        {
            try
            {
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(RequestUrl);
                httpWebRequest.Method = "get";
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ContentType = ContentType;
                if (timeout > 0)
                {
                    httpWebRequest.Timeout = timeout * 1000;
                }

                // StreamReader without an explicit encoding reads UTF-8 unless a byte order mark
                // says otherwise.
                using (StreamReader sr = new StreamReader(((HttpWebResponse)httpWebRequest.GetResponse()).GetResponseStream()))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // Only the URL is logged, since a GET has no posted data.
                ErrorLogHelper.Write(ex, "Get请求", "Get请求：" + RequestUrl);
                return ex.ToString();
            }
        }

        #region 代码生成方法
        /// <summary>
        /// build 注释
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="SummaryContent"></param>
        /// <param name="StartIndex"></param>
        /// <param name="parameters"></param>
        public static void BuildCodeSummary(StringBuilder stringBuilder, string SummaryContent, int StartIndex = 0, Dictionary<string, string> parameters = null)
        {
            // Appends an XML doc comment for generated code at StartIndex levels of four spaces.
            // For example SummaryContent "查询列表" with StartIndex 2 gives three lines: "///
            // <summary>", "/// 查询列表" and "/// </summary>", each indented 8 spaces.
            stringBuilder.AppendLine(GetTabChar(StartIndex) + "/// <summary>");
            stringBuilder.AppendLine(GetTabChar(StartIndex) + "/// " + SummaryContent);
            stringBuilder.AppendLine(GetTabChar(StartIndex) + "/// </summary>");
            if (parameters != null)
            {
                foreach (var parameter in parameters.Keys)
                {
                    // One param line per dictionary key, e.g. key "id" with value "主键" gives "///
                    // <param name=\"id\">主键</param>". Values are inserted as they are.
                    stringBuilder.AppendLine(GetTabChar(StartIndex) + "/// <param name=\"" + parameter + "\">" + parameters[parameter] + "</param>");
                }
            }
        }

        /// <summary>
        /// buid 自动生成的错误catch方法
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="FailName"></param>
        /// <param name="LogName"></param>
        /// <param name="StartIndex"></param>
        public static void BuildCatchCode(StringBuilder stringBuilder, string FailName, string LogName, int StartIndex = 0)
        {
            // Appends a catch block for a generated controller method. The emitted text refers to
            // transaction, Parameter, LogUtil, Method.Common.ReturnJson and Ok, so those names
            // must be in scope where the block is placed. The body is one level deeper than the
            // catch, and the wrapped log argument two levels deeper.
            stringBuilder.AppendLine(GetTabChar(StartIndex) + "catch (Exception ex)");
            stringBuilder.AppendLine(GetTabChar(StartIndex) + "{");
            stringBuilder.AppendLine(GetTabChar(StartIndex + 1) + "//事务回滚");
            stringBuilder.AppendLine(GetTabChar(StartIndex + 1) + "transaction.Rollback();");
            // FailName is placed inside the generated string literal and LogName becomes the
            // suffix of the generated log file name. For example LogName "GetList" makes the
            // generated code log to date + "_GetList".
            stringBuilder.AppendLine(GetTabChar(StartIndex + 1) + "LogUtil.WriteLog(null, \"" + FailName + "失败！失败原因：\" + ex.Message + \"\\r\\n\" + Parameter,");
            stringBuilder.AppendLine(GetTabChar(StartIndex + 2) + "DateTime.Now.ToString(\"yyyyMMdd\") + \"_" + LogName + "\");");
            stringBuilder.AppendLine(GetTabChar(StartIndex + 1) + "return Ok(Method.Common.ReturnJson(999, \"查询失败\" + ex.Message));");
            stringBuilder.AppendLine(GetTabChar(StartIndex) + "}");
        }

        /// <summary>
        /// 获取构造后的接口方法名
        /// </summary>
        /// <param name="InterfaceName"></param>
        /// <returns></returns>
        public static string GetControllerName(string InterfaceName)
        {
            // Removes a leading "Get" in any letter case: "GetUserList" gives "UserList" and
            // "getX" gives "X". Names without that prefix come back unchanged, and "Get" alone
            // gives an empty string.
            string ControllerName = InterfaceName;
            if (InterfaceName.ToUpper().StartsWith("GET"))
            {
                ControllerName = ControllerName.Substring(3, ControllerName.Length - 3);
            }
            return ControllerName;
        }

        /// <summary>
        /// 获取命名空间的第一个英文简化类型
        /// </summary>
        /// <param name="WholeNameSpace"></param>
        /// <returns></returns>
        public static string GetNameSpaceShortName(string WholeNameSpace)
        {
            // Takes the first character of each dot-separated segment, so "Aa.Bb.Cc" gives "ABC".
            // An empty segment, as from a trailing or doubled dot, throws in Substring.
            string Result = "";
            foreach (string NameSpace in WholeNameSpace.Split('.'))
            {
                Result += NameSpace.Substring(0, 1);
            }
            return Result;
        }
        #endregion

        #region 接口各GridViewEx初始化处理

        /// <summary>
        /// 接口字段表绑定对应后台模型的字段
        /// </summary>
        /// <param name="dtInterfaceModel"></param>
        public static void InitialInterfaceGridViewEx(DataTable dtInterfaceModel)
        {
            // Adds the editable parameter and response columns that the interface grid binds to.
            // Columns.Add throws DuplicateNameException if a name already exists, so each table
            // may pass through here only once.
            dtInterfaceModel.Columns.Add("ShowParams", typeof(int));
            dtInterfaceModel.Columns.Add("ParamsFormat", typeof(int));
            dtInterfaceModel.Columns.Add("ParamsDefaultValue", typeof(string));
            dtInterfaceModel.Columns.Add("ColumnParamsIndex", typeof(int));
            dtInterfaceModel.Columns.Add("ColumnParamsRename", typeof(string));

            // Response-side columns, bound to the response checkbox, index and rename cells.
            dtInterfaceModel.Columns.Add("ShowResponse", typeof(int));
            dtInterfaceModel.Columns.Add("ColumnResponseIndex", typeof(int));
            dtInterfaceModel.Columns.Add("ColumnResponseRename", typeof(string));
            dtInterfaceModel.Columns.Add("ModelDataType", typeof(int));

            // DateFormat, DataSummary and OrderByType also appear in InitialIndexGridViewEx, so
            // the two initializers cannot both run on the same table.
            dtInterfaceModel.Columns.Add("DateFormat", typeof(int));
            dtInterfaceModel.Columns.Add("DataSummary", typeof(int));
            dtInterfaceModel.Columns.Add("OrderByType", typeof(string));
        }

        /// <summary>
        /// tr_标签
        /// 字段表索引查询处理
        /// </summary>
        /// <param name="dtInterfaceModel">不能为空</param>
        /// <param name="dtInterfaceOtherModel">可以为空</param>
        /// <param name="ContainIndex">包含索引</param>
        public static void InitialIndexGridViewEx(DataTable dtInterfaceModel, DataTable dtInterfaceOtherModel, DataTable dtEditModel = null, bool ContainIndex = true)
        {
            // Columns are added before NewRow, so the synthetic row below already has the new
            // columns (left empty). The other two tables are optional and are skipped when null.
            InitialIndexGridViewEx(dtInterfaceModel);
            if (ContainIndex)
            {
                // The table must already contain INTERFACEMODEL_ID, INTERFACEMODEL_NAME,
                // INTERFACEMODEL_COMMENT, INTERFACEMODEL_FORMAT, INTERFACEMODEL_STATE and
                // MULTI_SEARCH, or the indexer throws. Id 0 becomes this row's grid data key,
                // which SaveControlValue uses as the CONTROL_ID of its saved settings.
                DataRow drIndex = dtInterfaceModel.NewRow();
                drIndex["INTERFACEMODEL_ID"] = 0;
                drIndex["INTERFACEMODEL_NAME"] = "index";
                drIndex["INTERFACEMODEL_COMMENT"] = "序号";
                // Format 1 matches the "number" code of TranslateModelFormat, so the sequence
                // column is treated as numeric.
                drIndex["INTERFACEMODEL_FORMAT"] = 1;
                drIndex["INTERFACEMODEL_STATE"] = 1;
                drIndex["MULTI_SEARCH"] = 0;
                // InsertAt(0) puts the sequence row first, ahead of every real field.
                dtInterfaceModel.Rows.InsertAt(drIndex, 0);
            }
            if (dtInterfaceOtherModel != null)
            {
                // The secondary table gets the same list columns. The edit table gets only the
                // form columns from InitialEditGridViewEx.
                InitialIndexGridViewEx(dtInterfaceOtherModel);
            }
            if (dtEditModel != null)
            {
                InitialEditGridViewEx(dtEditModel);
            }
        }

        /// <summary>
        /// tr_标签
        /// 字段表索引查询处理
        /// </summary>
        /// <param name="dtInterfaceModel"></param>
        public static void InitialIndexGridViewEx(DataTable _DataTable)
        {
            // Adds the eleven list-display columns that the index grid's cells bind to. The same
            // names serve as keys in the JSON that SaveControlValue stores for each grid row, e.g.
            // ShowList, ShowDrawer, ColumnWidth, ColumnIndex, OrderByType and ContentAlign.
            _DataTable.Columns.Add("ShowList", typeof(int));
            _DataTable.Columns.Add("ShowDrawer", typeof(int));
            _DataTable.Columns.Add("ColumnWidth", typeof(string));
            _DataTable.Columns.Add("ColumnIndex", typeof(int));
            _DataTable.Columns.Add("OrderByType", typeof(string));
            _DataTable.Columns.Add("ContentAlign", typeof(string));
            _DataTable.Columns.Add("DefaultValue", typeof(string));
            _DataTable.Columns.Add("FieldExplainField", typeof(string));
            _DataTable.Columns.Add("ModelDataType", typeof(int));
            _DataTable.Columns.Add("DateFormat", typeof(int));
            _DataTable.Columns.Add("DataSummary", typeof(int));
        }

        /// <summary>
        /// tr_标签
        /// 新增、编辑字段表
        /// </summary>
        /// <param name="_DataTable"></param>
        public static void InitialEditGridViewEx(DataTable _DataTable)
        {
            // Columns for add and edit forms: control type, visibility, order, required flag,
            // default value and explanation field. ColumnIndex, DefaultValue and FieldExplainField
            // overlap InitialIndexGridViewEx, so only one of the two may run on a given table.
            _DataTable.Columns.Add("ControlType", typeof(int));
            _DataTable.Columns.Add("ShowColumn", typeof(int));
            _DataTable.Columns.Add("ColumnIndex", typeof(int));
            _DataTable.Columns.Add("Required", typeof(int));
            _DataTable.Columns.Add("DefaultValue", typeof(string));
            _DataTable.Columns.Add("FieldExplainField", typeof(string));
        }

        /// <summary>
        /// 企业微信小程序列表显示--tr_标签
        /// </summary>
        /// <param name="dtInterfaceModel"></param>
        public static void InitialMinProGridViewEx(DataTable dtInterfaceModel)
        {
            // A smaller column set for mobile list display. It overlaps InitialIndexGridViewEx on
            // ShowList, ColumnIndex, ContentAlign and FieldExplainField, so it must not run on a
            // table already extended by it.
            dtInterfaceModel.Columns.Add("ShowList", typeof(int));
            dtInterfaceModel.Columns.Add("ColumnIndex", typeof(int));
            dtInterfaceModel.Columns.Add("ContentAlign", typeof(string));
            dtInterfaceModel.Columns.Add("FieldExplainField", typeof(string));
            dtInterfaceModel.Columns.Add("ParamsField", typeof(string));
        }
        #endregion


        #region 代码生成相关公共方法
        /// <summary>
        /// 日期类型初始化
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="DefaultDateValueType"></param>
        /// <param name="DateFormat"></param>
        /// <param name="IsDateRange"></param>
        public static void SetDateInitialValue(StringBuilder stringBuilder, string DefaultDateValueType, string DateFormat, bool IsDateRange)
        {
            // Appends a moment.js initialValue line at three levels (12 spaces). Codes "1" to "6"
            // step the start back by one day, one week, one month, three months, six months or one
            // year. Any other code appends nothing. In range mode the end of the range is always
            // yesterday.
            switch (DefaultDateValueType)
            {
                case "1":
                    // Example: code "1", format "YYYY-MM-DD", not a range, gives "initialValue:
                    // moment().add(-1, 'day').format('YYYY-MM-DD'),". In range mode both ends are
                    // yesterday.
                    stringBuilder.AppendLine(GetTabChar(3) + "initialValue: " + (!IsDateRange ? "moment().add(-1, 'day').format('" + DateFormat + "')," : "[moment().add(-1, 'day').format('" + DateFormat + "'), moment().add(-1, 'day').format('" + DateFormat + "')]," + ""));
                    break;
                case "2":
                    // Range example for code "2": "[moment().add(-1, 'week').format(f),
                    // moment().add(-1, 'day').format(f)]", which runs from one week back up to
                    // yesterday.
                    stringBuilder.AppendLine(GetTabChar(3) + "initialValue: " + (!IsDateRange ? "moment().add(-1, 'week').format('" + DateFormat + "')," : "[moment().add(-1, 'week').format('" + DateFormat + "'), moment().add(-1, 'day').format('" + DateFormat + "')]," + ""));
                    break;
                case "3":
                    stringBuilder.AppendLine(GetTabChar(3) + "initialValue: " + (!IsDateRange ? "moment().add(-1, 'month').format('" + DateFormat + "')," : "[moment().add(-1, 'month').format('" + DateFormat + "'), moment().add(-1, 'day').format('" + DateFormat + "')]," + ""));
                    break;
                case "4":
                    // Code "4" steps three months back, and code "5" below steps six months back.
                    // The range end is still yesterday.
                    stringBuilder.AppendLine(GetTabChar(3) + "initialValue: " + (!IsDateRange ? "moment().add(-3, 'month').format('" + DateFormat + "')," : "[moment().add(-3, 'month').format('" + DateFormat + "'), moment().add(-1, 'day').format('" + DateFormat + "')]," + ""));
                    break;
                case "5":
                    stringBuilder.AppendLine(GetTabChar(3) + "initialValue: " + (!IsDateRange ? "moment().add(-6, 'month').format('" + DateFormat + "')," : "[moment().add(-6, 'month').format('" + DateFormat + "'), moment().add(-1, 'day').format('" + DateFormat + "')]," + ""));
                    break;
                case "6":
                    stringBuilder.AppendLine(GetTabChar(3) + "initialValue: " + (!IsDateRange ? "moment().add(-1, 'year').format('" + DateFormat + "')," : "[moment().add(-1, 'year').format('" + DateFormat + "'), moment().add(-1, 'day').format('" + DateFormat + "')]," + ""));
                    break;
            }
        }

        /// <summary>
        /// 是否允许排序
        /// </summary>
        /// <param name="stringBuilder"></param>
        /// <param name="OrderByType"></param>
        /// <param name="StartIndex"></param>
        public static void SetFieldSort(StringBuilder stringBuilder, string OrderByType, int StartIndex = 3)
        {
            // "1" makes the column sortable with no default order, "2" adds an ascending default
            // and "3" a descending default. Any other value, including an empty string, leaves the
            // column unsortable.
            switch (OrderByType)
            {
                case "1":
                    stringBuilder.AppendLine(GetTabChar(StartIndex) + "sorter: true,");
                    break;

                case "2":
                    stringBuilder.AppendLine(GetTabChar(StartIndex) + "sorter: true,");
                    stringBuilder.AppendLine(GetTabChar(StartIndex) + "defaultSortOrder: 'ascend',");
                    break;

                case "3":
                    stringBuilder.AppendLine(GetTabChar(StartIndex) + "sorter: true,");
                    stringBuilder.AppendLine(GetTabChar(StartIndex) + "defaultSortOrder: 'descend',");
                    break;
            }
        }
        #endregion

        #region 初始化调用
        /// <summary>
        /// 重新编译
        /// </summary>
        /// <param name="ProcessFileName">执行文件名</param>
        /// <param name="notice"></param>
        public static void Rebuildsln(string msbuildPath, string slnPath, Label notice)
        {
            // Uses the "Debug" configuration.
            Rebuildsln(msbuildPath, slnPath, "Debug", notice);
        }

        /// <summary>
        /// 重新编译
        /// </summary>
        /// <param name="ProcessFileName">执行文件名</param>
        /// <param name="notice"></param>
        public static void Rebuildsln(string msbuildPath, string slnPath, string BuildType, Label notice)
        {
            // The build runs on a background task, so this method returns before msbuild finishes.
            // The Label is changed from that task afterwards and only affects output rendered
            // after the change.
            Task.Factory.StartNew(() =>
            {
                // Double quotes are stripped from slnPath and BuildType before each is wrapped in
                // quotes, so a value cannot end its quoted argument early, and null becomes empty.
                // Example: slnPath C:\a b\x.sln with "Release" gives "\"C:\a b\x.sln\" /t:rebuild
                // /p:configuration=\"Release\"".
                Process ps = Process.Start(new ProcessStartInfo(msbuildPath,
                    "\"" + (slnPath ?? "").Replace("\"", "") + "\" /t:rebuild /p:configuration=\"" + (BuildType ?? "").Replace("\"", "") + "\"")
                {
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    UseShellExecute = false
                }
                );
                // Standard error is drained asynchronously while standard output is read to the
                // end. Reading both pipes one after the other could stall if the child filled the
                // unread pipe.
                Task<string> errorTask = ps.StandardError.ReadToEndAsync();
                // Newlines become <br/> so the log reads as HTML. The log name includes the time
                // to the second, so each build gets its own log.
                LogUtil.WriteLog(null, ps.StandardOutput.ReadToEnd().Replace("\n", "<br/>"), DateTime.Now.ToString("yyyyMMddHHmmss") + "_slnDebug");
                // errorTask.Result waits for standard error to close. Both streams are fully read
                // before the notice is changed.
                string slnError = errorTask.Result.Replace("\n", "<br/>");
                if (!string.IsNullOrWhiteSpace(slnError))
                {
                    LogUtil.WriteLog(null, slnError, DateTime.Now.ToString("yyyyMMddHHmmss") + "_slnDebugError");
                }
                // The notice is set before WaitForExit. Both streams have already reached their
                // end, so little or no work remains in the process.
                notice.Text = "编译结束";
                ps.WaitForExit();
                ps.Close();
            });
        }

        /// <summary>
        /// 执行批处理
        /// </summary>
        /// <param name="batPath"></param>
        /// <returns></returns>
        public static void RunBat(string batPath)
        {
            // Runs the batch file on a background task and returns immediately. Output is logged
            // as in Rebuildsln, under "_RunBat" and "_RunBatError".
            Task.Factory.StartNew(() =>
            {
                using (Process p = new Process())
                {
                    FileInfo fileInfo = new FileInfo(batPath);
                    if (fileInfo.Directory != null)
                    {
                        // The working directory is the batch file's own folder, so relative paths
                        // inside the script resolve from there and not from the web process's
                        // current directory.
                        p.StartInfo.WorkingDirectory = fileInfo.Directory.FullName;
                    }
                    p.StartInfo.FileName = batPath;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    // UseShellExecute must be false for output redirection. CreateNoWindow keeps a
                    // console window from opening.
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.CreateNoWindow = true;
                    p.Start();
                    // Same pattern as Rebuildsln: the asynchronous read of standard error keeps
                    // one full pipe from blocking the script while standard output is read.
                    Task<string> errorTask = p.StandardError.ReadToEndAsync();
                    LogUtil.WriteLog(null, p.StandardOutput.ReadToEnd().Replace("\n", "<br/>"), DateTime.Now.ToString("yyyyMMddHHmmss") + "_RunBat");
                    string slnError = errorTask.Result.Replace("\n", "<br/>");
                    if (!string.IsNullOrWhiteSpace(slnError))
                    {
                        LogUtil.WriteLog(null, slnError, DateTime.Now.ToString("yyyyMMddHHmmss") + "_RunBatError");
                    }
                    p.WaitForExit();
                    p.Close();
                }
            });
        }
        #endregion

        #region 生成代码时模型保存与读取
        /// <summary>
        /// 保存控件
        /// </summary>
        public static string SaveCodeBuilder(Transaction transaction, ControlCollection controlCollection,
            string filePath, string fileName, string codeBuilderName, int codeBuilderType,
            int interfaceId, List<string> saveControlType, List<string> noSaveControl)
        {
            // Same as the full overload with no session data to store.
            return SaveCodeBuilder(transaction, controlCollection, filePath, fileName, codeBuilderName,
                codeBuilderType, interfaceId, saveControlType, noSaveControl, null);
        }

        /// <summary>
        /// 保存控件
        /// </summary>
        public static string SaveCodeBuilder(Transaction transaction, ControlCollection controlCollection,
            string filePath, string fileName, string codeBuilderName, int codeBuilderType,
            int interfaceId, List<string> saveControlType, List<string> noSaveControl, Dictionary<string, object> sessionList)
        {
            // A root record is found by PID -1, format, file name and interface id. These four
            // values form the identity of one saved page.
            CODEBUILDER cbm_CodeBuilder = new CODEBUILDER(transaction);
            cbm_CodeBuilder.AddSearchParameter("CODEBUILDER_PID", -1);
            cbm_CodeBuilder.AddSearchParameter("CODEBUILDER_FORMAT", (short)codeBuilderType);
            cbm_CodeBuilder.AddSearchParameter("FILE_NAME", fileName);
            cbm_CodeBuilder.AddSearchParameter("INTERFACE_ID", interfaceId);

            // When a root exists, the rows that GetSubCodeBuilder collects for it are deleted
            // before the new values are written, so saved values do not pile up. CONTROL_VALUE and
            // OPERATE_DATE are then updated. FILE_PATH and CODEBUILDER_GUID keep their stored
            // values.
            if (cbm_CodeBuilder.Search())
            {
                string codeBuilderIds = "";
                cbm_CodeBuilder.GetSubCodeBuilder(ref codeBuilderIds, cbm_CodeBuilder.KeyID, codeBuilderType);
                // codeBuilderIds is a comma-separated id list built by GetSubCodeBuilder and
                // placed directly inside IN ( ).
                cbm_CodeBuilder.ExecuteNonQuery("DELETE FROM T_CODEBUILDER WHERE CODEBUILDER_ID IN (" + codeBuilderIds + ")");

                cbm_CodeBuilder.CONTROL_VALUE = codeBuilderName;
                cbm_CodeBuilder.OPERATE_DATE = DateTime.Now;
                cbm_CodeBuilder.Update();
            }
            else
            {
                // A new root gets a fresh GUID, which the method returns so the caller can refer
                // to the saved set.
                cbm_CodeBuilder.ResetProperty();
                cbm_CodeBuilder.CODEBUILDER_PID = -1;
                cbm_CodeBuilder.CODEBUILDER_FORMAT = (short)codeBuilderType;
                cbm_CodeBuilder.FILE_NAME = fileName;
                // filePath and fileName are joined with no separator, so filePath must end with
                // one. For example "D:\\gen\\" + "a.tsx" gives "D:\\gen\\a.tsx".
                cbm_CodeBuilder.FILE_PATH = filePath + cbm_CodeBuilder.FILE_NAME;
                cbm_CodeBuilder.CONTROL_VALUE = codeBuilderName;
                cbm_CodeBuilder.INTERFACE_ID = interfaceId;
                cbm_CodeBuilder.CODEBUILDER_GUID = Guid.NewGuid().ToString();
                cbm_CodeBuilder.Insert();
            }

            // Control rows are written first and session rows after, both under the same root and
            // in the same transaction.
            SaveControlValue(transaction, cbm_CodeBuilder, controlCollection, codeBuilderType, saveControlType, noSaveControl);
            if (sessionList != null)
            {
                SaveSessionValue(transaction, cbm_CodeBuilder, codeBuilderType, sessionList);
            }
            return cbm_CodeBuilder.CODEBUILDER_GUID;
        }

        /// <summary>
        /// 保存控件
        /// </summary>
        public static string SaveCodeBuilder(CODEBUILDER cbm_CodeBuilder, ControlCollection controlCollection, List<string> saveControlType, List<string> noSaveControl, Dictionary<string, object> sessionList = null)
        {
            // Writes under an existing root without deleting anything first, so any earlier
            // children of that root remain next to the new rows.
            SaveControlValue(cbm_CodeBuilder.Transaction, cbm_CodeBuilder, controlCollection, (int)cbm_CodeBuilder.CODEBUILDER_FORMAT, saveControlType, noSaveControl);
            if (sessionList != null)
            {
                SaveSessionValue(cbm_CodeBuilder.Transaction, cbm_CodeBuilder, (int)cbm_CodeBuilder.CODEBUILDER_FORMAT, sessionList);
            }
            return cbm_CodeBuilder.CODEBUILDER_GUID;
        }

        /// <summary>
        /// 保存界面值
        /// </summary>
        private static void SaveSessionValue(Transaction transaction, CODEBUILDER codeBuilder, int codeBuilderType, Dictionary<string, object> sessionList)
        {
            // Each session entry gets a "Session" row whose CONTROL_VALUE holds the dictionary
            // key, and that row becomes the parent of the entry's data. Values of other types get
            // only that parent row.
            foreach (KeyValuePair<string, object> keyValue in sessionList)
            {
                CODEBUILDER codeBuilderS = CODEBUILDER.InsertData(transaction, codeBuilder.CODEBUILDER_ID, codeBuilderType, codeBuilder.FILE_NAME, codeBuilder.FILE_PATH,
                    codeBuilder.INTERFACE_ID, codeBuilder.INTERFACE_SUBID, "Session", keyValue.Key);

                // A ChartSettingModel is stored as one "InterfaceId" row, one "ParamsDataList" row
                // per parameter and one "ChartConfigList" row per configuration. Each item is
                // serialized to JSON on its own row.
                if (keyValue.Value is ChartSettingModel)
                {
                    ChartSettingModel chartSetting = keyValue.Value as ChartSettingModel;
                    CODEBUILDER.InsertData(transaction, codeBuilderS.CODEBUILDER_ID, codeBuilderType, codeBuilderS.FILE_NAME, codeBuilderS.FILE_PATH,
                        codeBuilderS.INTERFACE_ID, codeBuilderS.INTERFACE_SUBID, "InterfaceId", chartSetting.InterfaceId);

                    // ParamsDataList may be null, and then no parameter rows are written.
                    if (chartSetting.ParamsDataList != null)
                    {
                        foreach (ParamsDataModel paramsData in chartSetting.ParamsDataList)
                        {
                            CODEBUILDER.InsertData(transaction, codeBuilderS.CODEBUILDER_ID, codeBuilderType, codeBuilderS.FILE_NAME, codeBuilderS.FILE_PATH,
                                codeBuilderS.INTERFACE_ID, codeBuilderS.INTERFACE_SUBID, "ParamsDataList", JsonConvert.SerializeObject(paramsData));
                        }
                    }
                    foreach (CHARTCONFIGModel chartConfig in chartSetting.ChartConfigList)
                    {
                        CODEBUILDER.InsertData(transaction, codeBuilderS.CODEBUILDER_ID, codeBuilderType, codeBuilderS.FILE_NAME, codeBuilderS.FILE_PATH,
                            codeBuilderS.INTERFACE_ID, codeBuilderS.INTERFACE_SUBID, "ChartConfigList", JsonConvert.SerializeObject(chartConfig));
                    }
                }
                else if (keyValue.Value is DataTable)
                {
                    // A DataTable is stored one JSON object per row under CONTROL_ID "DataTable".
                    // Every value is stringified, so a row with A=1 and B=x becomes
                    // {"A":"1","B":"x"}, and a DBNull becomes "".
                    foreach (DataRow dataRow in (keyValue.Value as DataTable).Rows)
                    {
                        JObject jObject = new JObject(); for (int i = 0; i < (keyValue.Value as DataTable).Columns.Count; i++)
                        {
                            jObject.Add((keyValue.Value as DataTable).Columns[i].ColumnName, dataRow[(keyValue.Value as DataTable).Columns[i].ColumnName].ToString());
                        }

                        CODEBUILDER.InsertData(transaction, codeBuilderS.CODEBUILDER_ID, codeBuilderType, codeBuilderS.FILE_NAME, codeBuilderS.FILE_PATH,
                            codeBuilderS.INTERFACE_ID, codeBuilderS.INTERFACE_SUBID, "DataTable", JsonConvert.SerializeObject(jObject));
                    }
                }
                else if (keyValue.Value is JObject)
                {
                    // For a JObject, each scalar property becomes one row holding its value, and
                    // each array property becomes one row per element holding that element's JSON.
                    // Nested objects are skipped.
                    foreach (var jValue in (JObject)keyValue.Value)
                    {
                        if (jValue.Value is JValue)
                        {
                            // JValue.ToString gives the raw value without JSON quotes, so a string
                            // "abc" is stored as abc. ReadCodeBuilder treats any value not
                            // starting with { or [ as a scalar.
                            CODEBUILDER.InsertData(transaction, codeBuilderS.CODEBUILDER_ID, codeBuilderType, codeBuilderS.FILE_NAME, codeBuilderS.FILE_PATH,
                                codeBuilderS.INTERFACE_ID, codeBuilderS.INTERFACE_SUBID, jValue.Key, jValue.Value.ToString());
                        }
                        else if (jValue.Value is JArray)
                        {
                            for (int i = 0; i < (jValue.Value as JArray).Count; i++)
                            {
                                // All elements of one array share the property name as CONTROL_ID.
                                // ReadCodeBuilder groups rows with the same CONTROL_ID back into
                                // an array.
                                CODEBUILDER.InsertData(transaction, codeBuilderS.CODEBUILDER_ID, codeBuilderType, codeBuilderS.FILE_NAME, codeBuilderS.FILE_PATH,
                                    codeBuilderS.INTERFACE_ID, codeBuilderS.INTERFACE_SUBID, jValue.Key, JsonConvert.SerializeObject((jValue.Value as JArray)[i]));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 保存控件
        /// </summary>
        private static void SaveControlValue(Transaction transaction, CODEBUILDER codeBuilder, ControlCollection controlCollection,
            int codeBuilderType, List<string> saveControlType, List<string> noSaveControl)
        {
            // Walks the control tree depth first. A control whose short type name (e.g.
            // "TextBoxEx") is in saveControlType is saved unless its ID is in noSaveControl, and
            // its children are not visited. Every other control is treated as a container and
            // recursed into.
            foreach (Control control in controlCollection)
            {
                if (saveControlType.Contains(control.GetType().Name))
                {
                    if (!noSaveControl.Contains(control.ID))
                    {
                        if (control is DropDownListEx)
                        {
                            DropDownListEx dropDownListEx = control as DropDownListEx;
                            // An empty selection writes no row, so reading leaves that list at its
                            // default selection.
                            if (!string.IsNullOrWhiteSpace(dropDownListEx.SelectedValue))
                            {
                                CODEBUILDER.InsertData(transaction, codeBuilder.CODEBUILDER_ID, codeBuilderType, codeBuilder.FILE_NAME, codeBuilder.FILE_PATH,
                                    codeBuilder.INTERFACE_ID, codeBuilder.INTERFACE_SUBID, dropDownListEx.ID, dropDownListEx.SelectedValue);
                            }
                        }
                        else if (control is TextBoxEx)
                        {
                            TextBoxEx textBoxEx = control as TextBoxEx;
                            if (!string.IsNullOrWhiteSpace(textBoxEx.Text))
                            {
                                CODEBUILDER.InsertData(transaction, codeBuilder.CODEBUILDER_ID, codeBuilderType, codeBuilder.FILE_NAME, codeBuilder.FILE_PATH,
                                    codeBuilder.INTERFACE_ID, codeBuilder.INTERFACE_SUBID, textBoxEx.ID, textBoxEx.Text);
                            }
                        }
                        else if (control is CheckBoxList)
                        {
                            CheckBoxList checkBoxList = control as CheckBoxList;
                            string selectedValue = "";
                            foreach (ListItem listItem in checkBoxList.Items)
                            {
                                // Checked values are joined with commas, e.g. items 1 and 3
                                // checked give "1,3". Nothing is stored when none are checked.
                                selectedValue += listItem.Selected ? (selectedValue == "" ? "" : ",") + listItem.Value : "";
                            }
                            if (!string.IsNullOrWhiteSpace(selectedValue))
                            {
                                CODEBUILDER.InsertData(transaction, codeBuilder.CODEBUILDER_ID, codeBuilderType, codeBuilder.FILE_NAME, codeBuilder.FILE_PATH,
                                    codeBuilder.INTERFACE_ID, codeBuilder.INTERFACE_SUBID, checkBoxList.ID, selectedValue);
                            }
                        }
                        else if (control is GridViewEx)
                        {
                            GridViewEx gridViewEx = control as GridViewEx;
                            // The grid gets a parent row with an empty value, and each data row
                            // below becomes its child. ReadControlValue finds the parent by the
                            // grid's ID and then the children by data key.
                            CODEBUILDER codeBuilderIndex = CODEBUILDER.InsertData(transaction, codeBuilder.CODEBUILDER_ID, codeBuilderType, codeBuilder.FILE_NAME, codeBuilder.FILE_PATH,
                                codeBuilder.INTERFACE_ID, codeBuilder.INTERFACE_SUBID, gridViewEx.ID, "");
                            foreach (GridViewRow gridViewRow in gridViewEx.Rows)
                            {
                                if (gridViewRow.RowType == DataControlRowType.DataRow)
                                {
                                    // The grid's DataKeys must include INTERFACEMODEL_ID. That key
                                    // is the CONTROL_ID under which this row's settings are
                                    // stored, and the synthetic sequence row uses 0.
                                    string dataKeyID = gridViewEx.DataKeys[gridViewRow.RowIndex]["INTERFACEMODEL_ID"].ToString();

                                    ///String Or Json【可以选择接口返回前端的字段】
                                    CheckBox CBParamsColum = gridViewRow.FindControl("CBParamsColum") as CheckBox;
                                    TextBoxEx txtDefaultValue = gridViewRow.FindControl("txtDefaultValue") as TextBoxEx;
                                    TextBoxEx ColumnParamsIndex = gridViewRow.FindControl("ColumnParamsIndex") as TextBoxEx;
                                    TextBoxEx ColumnParamsRename = gridViewRow.FindControl("ColumnParamsRename") as TextBoxEx;
                                    CheckBox CBResponseColum = gridViewRow.FindControl("CBResponseColum") as CheckBox;
                                    TextBoxEx ColumnResponseRename = gridViewRow.FindControl("ColumnResponseRename") as TextBoxEx;
                                    TextBoxEx ColumnResponseIndex = gridViewRow.FindControl("ColumnResponseIndex") as TextBoxEx;

                                    ///listModel接口用【索引查询处理】
                                    CheckBox CBShowColum = gridViewRow.FindControl("CBShowColum") as CheckBox;
                                    CheckBox CBDrawer = gridViewRow.FindControl("CBDrawer") as CheckBox;
                                    TextBoxEx ColumnWidth = gridViewRow.FindControl("ColumnWidth") as TextBoxEx;
                                    TextBoxEx ColumnIndex = gridViewRow.FindControl("ColumnIndex") as TextBoxEx;
                                    DropDownListEx OrderByList = gridViewRow.FindControl("OrderByList") as DropDownListEx;
                                    DropDownListEx SetContentAlign = gridViewRow.FindControl("SetContentAlign") as DropDownListEx;
                                    DropDownListEx DateFormat = gridViewRow.FindControl("DateFormat") as DropDownListEx;
                                    DropDownListEx DDLSummary = gridViewRow.FindControl("DDLSummary") as DropDownListEx;
                                    TextBoxEx DefaultValue = gridViewRow.FindControl("DefaultValue") as TextBoxEx;
                                    DropDownListEx FieldExplainField = gridViewRow.FindControl("FieldExplainField") as DropDownListEx;

                                    // Only cells present in this grid's template are saved, so one
                                    // method serves grids with different columns. Some cells are
                                    // stored under other keys: CBShowColum as "ShowList", CBDrawer
                                    // as "ShowDrawer", OrderByList as "OrderByType" and
                                    // SetContentAlign as "ContentAlign". ReadControlValue looks
                                    // them up by the same keys.
                                    Dictionary<string, string> saveValues = new Dictionary<string, string>();
                                    if (CBParamsColum != null)
                                    {
                                        saveValues.Add("CBParamsColum", CBParamsColum.Checked ? "1" : "0");
                                    }
                                    if (txtDefaultValue != null)
                                    {
                                        saveValues.Add("txtDefaultValue", txtDefaultValue.Text);
                                    }
                                    if (ColumnParamsIndex != null)
                                    {
                                        saveValues.Add("ColumnParamsIndex", ColumnParamsIndex.Text);
                                    }
                                    if (ColumnParamsRename != null)
                                    {
                                        saveValues.Add("ColumnParamsRename", ColumnParamsRename.Text);
                                    }
                                    if (CBResponseColum != null)
                                    {
                                        saveValues.Add("CBResponseColum", CBResponseColum.Checked ? "1" : "0");
                                    }
                                    if (ColumnResponseRename != null)
                                    {
                                        saveValues.Add("ColumnResponseRename", ColumnResponseRename.Text);
                                    }
                                    if (ColumnResponseIndex != null)
                                    {
                                        saveValues.Add("ColumnResponseIndex", ColumnResponseIndex.Text);
                                    }
                                    if (CBShowColum != null)
                                    {
                                        saveValues.Add("ShowList", CBShowColum.Checked ? "1" : "0");
                                    }
                                    if (CBDrawer != null)
                                    {
                                        saveValues.Add("ShowDrawer", CBDrawer.Checked ? "1" : "0");
                                    }
                                    if (ColumnWidth != null)
                                    {
                                        saveValues.Add("ColumnWidth", ColumnWidth.Text);
                                    }
                                    if (ColumnIndex != null)
                                    {
                                        // A column index of "9999" is stored as an empty string,
                                        // so the restored text box shows a blank instead of that
                                        // value.
                                        saveValues.Add("ColumnIndex", ColumnIndex.Text == "9999" ? "" : ColumnIndex.Text);
                                    }
                                    if (OrderByList != null)
                                    {
                                        saveValues.Add("OrderByType", OrderByList.SelectedValue);
                                    }
                                    if (SetContentAlign != null)
                                    {
                                        saveValues.Add("ContentAlign", SetContentAlign.SelectedValue);
                                    }
                                    if (DateFormat != null)
                                    {
                                        saveValues.Add("DateFormat", DateFormat.SelectedValue);
                                    }
                                    if (DDLSummary != null)
                                    {
                                        saveValues.Add("DDLSummary", DDLSummary.SelectedValue);
                                    }
                                    if (DefaultValue != null)
                                    {
                                        saveValues.Add("DefaultValue", DefaultValue.Text);
                                    }
                                    if (FieldExplainField != null)
                                    {
                                        saveValues.Add("FieldExplainField", FieldExplainField.SelectedValue);
                                    }

                                    // Example stored value:
                                    // {"ShowList":"1","ColumnWidth":"120","ColumnIndex":"2"},
                                    // keyed by the row's INTERFACEMODEL_ID under the grid's parent
                                    // row.
                                    CODEBUILDER.InsertData(transaction, codeBuilderIndex.CODEBUILDER_ID, codeBuilderType, codeBuilderIndex.FILE_NAME, codeBuilderIndex.FILE_PATH,
                                        codeBuilderIndex.INTERFACE_ID, codeBuilderIndex.INTERFACE_SUBID, dataKeyID, JsonConvert.SerializeObject(saveValues));
                                }
                            }
                        }
                        else if (control is CheckBox)
                        {
                            CheckBox checkBox = control as CheckBox;
                            // Unlike text and list controls, a CheckBox is always stored, as "1"
                            // or "0", so an unchecked state is saved too.
                            CODEBUILDER.InsertData(transaction, codeBuilder.CODEBUILDER_ID, codeBuilderType, codeBuilder.FILE_NAME, codeBuilder.FILE_PATH,
                                codeBuilder.INTERFACE_ID, codeBuilder.INTERFACE_SUBID, checkBox.ID, checkBox.Checked ? "1" : "0");
                        }
                        else if (control is RadioButtonList)
                        {
                            RadioButtonList radioButtonList = control as RadioButtonList;
                            // Stored even when no option is selected, in which case SelectedValue
                            // is an empty string.
                            CODEBUILDER.InsertData(transaction, codeBuilder.CODEBUILDER_ID, codeBuilderType, codeBuilder.FILE_NAME, codeBuilder.FILE_PATH,
                                codeBuilder.INTERFACE_ID, codeBuilder.INTERFACE_SUBID, radioButtonList.ID, radioButtonList.SelectedValue);
                        }
                    }
                }
                else
                {
                    // Containers and unlisted control types are searched for saveable descendants
                    // with the same settings.
                    SaveControlValue(transaction, codeBuilder, control.Controls, codeBuilderType, saveControlType, noSaveControl);
                }
            }
        }

        /// <summary>
        /// 读取界面值
        /// </summary>
        public static void ReadCodeBuilder(Transaction transaction, ControlCollection controlCollection, string codeBuilderId, int codeBuilderType)
        {
            // Reads control values only. Session entries are skipped because no dictionary is
            // passed.
            ReadCodeBuilder(transaction, controlCollection, codeBuilderId, codeBuilderType, null);
        }

        /// <summary>
        /// 读取界面值
        /// </summary>
        public static void ReadCodeBuilder(Transaction transaction, ControlCollection controlCollection, string codeBuilderId, int codeBuilderType, Dictionary<string, object> sessionList)
        {
            long codeBuilderKey;
            // The id must parse as an integer, or ArgumentException is thrown. Re-formatting it in
            // the invariant culture drops whitespace and a plus sign (" +42" becomes "42"), and
            // the result is built into every filter string below.
            if (!long.TryParse(codeBuilderId, NumberStyles.Integer, CultureInfo.InvariantCulture, out codeBuilderKey))
            {
                throw new ArgumentException("codeBuilderId", "codeBuilderId");
            }
            codeBuilderId = codeBuilderKey.ToString(CultureInfo.InvariantCulture);

            string codeBuilderIds = "";
            // The ids of the saved tree are collected once and their rows loaded into one
            // DataTable. Every later lookup is an in-memory DataTable.Select instead of a database
            // query.
            new CODEBUILDER(transaction).GetSubCodeBuilder(ref codeBuilderIds, codeBuilderId, codeBuilderType);

            DataTable dtCodeBuilder = new CODEBUILDER(transaction).FillDataTable("WHERE CODEBUILDER_ID IN (" + codeBuilderIds + ")");
            // Controls are restored from the root's direct children, matched by control ID.
            ReadControlValue(dtCodeBuilder, controlCollection, codeBuilderId);
            if (sessionList != null)
            {
                // Session parent rows are direct children of the root with CONTROL_ID 'Session'.
                // Their CONTROL_VALUE is the original dictionary key.
                DataRow[] dataRows = dtCodeBuilder.Select("CODEBUILDER_PID = " + codeBuilderId + " AND CONTROL_ID = 'Session'");
                if (dataRows.Length > 0)
                {
                    foreach (var dataRow in dataRows)
                    {
                        // Lists the distinct CONTROL_IDs under one session row, such as
                        // InterfaceId, ParamsDataList and ChartConfigList, so each can be rebuilt
                        // as one property.
                        var dictionaryList = dtCodeBuilder.Select(string.Format("CODEBUILDER_PID = {0}", dataRow["CODEBUILDER_ID"])).GroupBy(p => p["CONTROL_ID"].ToString()).Select(p => p.Key);
                        JObject jObject = new JObject();
                        JArray jArray = new JArray();
                        foreach (var dictionaryName in dictionaryList)
                        {
                            var dataRowList = dtCodeBuilder.Select(string.Format("CODEBUILDER_PID = {0} AND CONTROL_ID = '{1}'", dataRow["CODEBUILDER_ID"], dictionaryName));
                            JArray jArrayKey = new JArray();
                            for (int i = 0; i < dataRowList.Length; i++)
                            {
                                // A value starting with neither { nor [ is a scalar and is set
                                // directly; if the key repeats, the last row wins. JSON rows under
                                // "DataTable" go into the shared jArray, and other JSON rows
                                // gather into an array for their key. A chart entry thus comes
                                // back as
                                // {"InterfaceId":"12","ParamsDataList":[...],"ChartConfigList":[...]}.
                                if (!dataRowList[i]["CONTROL_VALUE"].ToString().StartsWith("{") && !dataRowList[i]["CONTROL_VALUE"].ToString().StartsWith("["))
                                {
                                    jObject[dictionaryName] = dataRowList[i]["CONTROL_VALUE"].ToString();
                                }
                                else if (dictionaryName == "DataTable")
                                {
                                    jArray.Add(JsonConvert.DeserializeObject(dataRowList[i]["CONTROL_VALUE"].ToString()));
                                }
                                else
                                {
                                    jArrayKey.Add(JsonConvert.DeserializeObject(dataRowList[i]["CONTROL_VALUE"].ToString()));
                                }
                            }
                            // Arrays are attached only when they have elements, so a key with only
                            // scalar rows keeps its plain string value.
                            if (jArrayKey.Count > 0)
                            {
                                jObject[dictionaryName] = jArrayKey;
                            }
                        }
                        // An entry with any DataTable rows comes back as a JArray of row objects;
                        // otherwise it comes back as the JObject. sessionList.Add throws if the
                        // dictionary already holds that key.
                        if (jArray.Count > 0)
                        {
                            sessionList.Add(dataRow["CONTROL_VALUE"].ToString(), jArray);
                        }
                        else
                        {
                            sessionList.Add(dataRow["CONTROL_VALUE"].ToString(), jObject);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 读取控件
        /// </summary>
        private static void ReadControlValue(DataTable dtCodeBuilder, ControlCollection controlCollection, string codeBuilderId)
        {
            // Restores DropDownListEx, TextBoxEx, CheckBoxList and GridViewEx by concrete type,
            // using rows whose parent is the root. Every other control is treated as a container
            // and its children are searched, whatever the saveControlType list used when saving.
            foreach (Control control in controlCollection)
            {
                if (control is DropDownListEx)
                {
                    // Uses the first row found for the control ID, since saving writes at most one
                    // row per control under the root.
                    if (dtCodeBuilder.Select("CODEBUILDER_PID = " + codeBuilderId + " AND CONTROL_ID = '" + control.ID + "'").Length > 0)
                    {
                        DataRow dr = dtCodeBuilder.Select("CODEBUILDER_PID = " + codeBuilderId + " AND CONTROL_ID = '" + control.ID + "'")[0];
                        (control as DropDownListEx).SelectedValue = dr["CONTROL_VALUE"].ToString();
                    }
                }
                else if (control is TextBoxEx)
                {
                    if (dtCodeBuilder.Select("CODEBUILDER_PID = " + codeBuilderId + " AND CONTROL_ID = '" + control.ID + "'").Length > 0)
                    {
                        DataRow dr = dtCodeBuilder.Select("CODEBUILDER_PID = " + codeBuilderId + " AND CONTROL_ID = '" + control.ID + "'")[0];
                        (control as TextBoxEx).Text = dr["CONTROL_VALUE"].ToString();
                    }
                }
                else if (control is CheckBoxList)
                {
                    if (dtCodeBuilder.Select("CODEBUILDER_PID = " + codeBuilderId + " AND CONTROL_ID = '" + control.ID + "'").Length > 0)
                    {
                        DataRow dr = dtCodeBuilder.Select("CODEBUILDER_PID = " + codeBuilderId + " AND CONTROL_ID = '" + control.ID + "'")[0];
                        // Saved items are selected, but items already selected are not cleared, so
                        // a prior selection on the page stays in place.
                        List<string> selectList = dr["CONTROL_VALUE"].ToString().Split(',').ToList();
                        foreach (ListItem listItem in (control as CheckBoxList).Items)
                        {
                            if (selectList.Contains(listItem.Value))
                            {
                                listItem.Selected = true;
                            }
                        }
                    }
                }
                else if (control is GridViewEx)
                {
                    // Finds the grid's parent row first. Each data row is then matched to a child
                    // row through the same INTERFACEMODEL_ID data key that SaveControlValue used.
                    if (dtCodeBuilder.Select("CODEBUILDER_PID = " + codeBuilderId + " AND CONTROL_ID = '" + control.ID + "'").Length > 0)
                    {
                        DataRow drIndex = dtCodeBuilder.Select("CODEBUILDER_PID = " + codeBuilderId + " AND CONTROL_ID = '" + control.ID + "'")[0];
                        GridViewEx gridViewEx = control as GridViewEx;
                        foreach (GridViewRow gridViewRow in gridViewEx.Rows)
                        {
                            if (gridViewRow.RowType == DataControlRowType.DataRow)
                            {
                                string dataKeyID = gridViewEx.DataKeys[gridViewRow.RowIndex]["INTERFACEMODEL_ID"].ToString();
                                // Grid rows with no saved entry, such as fields added after the
                                // save, keep their bound values.
                                if (dtCodeBuilder.Select("CODEBUILDER_PID = " + drIndex["CODEBUILDER_ID"]?.ToString() + " AND CONTROL_ID = '" + dataKeyID + "'").Length > 0)
                                {
                                    // The stored JSON is read back as a flat string dictionary,
                                    // which matches the Dictionary<string, string> serialized when
                                    // saving.
                                    Dictionary<string, string> readValues = JsonConvert.DeserializeObject<Dictionary<string, string>>(
                                        dtCodeBuilder.Select("CODEBUILDER_PID = " + drIndex["CODEBUILDER_ID"]?.ToString() + " AND CONTROL_ID = '" + dataKeyID + "'")[0]["CONTROL_VALUE"].ToString());
                                    CheckBox CBShowColum = gridViewRow.FindControl("CBShowColum") as CheckBox;
                                    CheckBox CBDrawer = gridViewRow.FindControl("CBDrawer") as CheckBox;
                                    TextBoxEx ColumnWidth = gridViewRow.FindControl("ColumnWidth") as TextBoxEx;
                                    TextBoxEx ColumnIndex = gridViewRow.FindControl("ColumnIndex") as TextBoxEx;
                                    DropDownListEx OrderByList = gridViewRow.FindControl("OrderByList") as DropDownListEx;
                                    DropDownListEx SetContentAlign = gridViewRow.FindControl("SetContentAlign") as DropDownListEx;
                                    DropDownListEx DateFormat = gridViewRow.FindControl("DateFormat") as DropDownListEx;
                                    DropDownListEx DDLSummary = gridViewRow.FindControl("DDLSummary") as DropDownListEx;
                                    TextBoxEx DefaultValue = gridViewRow.FindControl("DefaultValue") as TextBoxEx;
                                    ///first
                                    CheckBox CBParamsColum = gridViewRow.FindControl("CBParamsColum") as CheckBox;
                                    TextBoxEx txtDefaultValue = gridViewRow.FindControl("txtDefaultValue") as TextBoxEx;
                                    TextBoxEx ColumnParamsIndex = gridViewRow.FindControl("ColumnParamsIndex") as TextBoxEx;
                                    TextBoxEx ColumnParamsRename = gridViewRow.FindControl("ColumnParamsRename") as TextBoxEx;

                                    CheckBox CBResponseColum = gridViewRow.FindControl("CBResponseColum") as CheckBox;
                                    TextBoxEx ColumnResponseRename = gridViewRow.FindControl("ColumnResponseRename") as TextBoxEx;
                                    TextBoxEx ColumnResponseIndex = gridViewRow.FindControl("ColumnResponseIndex") as TextBoxEx;

                                    ///listModel接口用【索引查询处理】
                                    ///first
                                    if (CBParamsColum != null && readValues.ContainsKey("CBParamsColum"))
                                    {
                                        // Each cell is set only when both the control and its key
                                        // exist, so a save made from a grid with other columns
                                        // still loads without errors.
                                        CBParamsColum.Checked = readValues["CBParamsColum"] == "1";
                                    }
                                    if (txtDefaultValue != null && readValues.ContainsKey("txtDefaultValue"))
                                    {
                                        txtDefaultValue.Text = readValues["txtDefaultValue"];
                                    }
                                    if (ColumnParamsIndex != null && readValues.ContainsKey("ColumnParamsIndex"))
                                    {
                                        ColumnParamsIndex.Text = readValues["ColumnParamsIndex"];
                                    }
                                    if (ColumnParamsRename != null && readValues.ContainsKey("ColumnParamsRename"))
                                    {
                                        ColumnParamsRename.Text = readValues["ColumnParamsRename"];
                                    }
                                    if (CBResponseColum != null && readValues.ContainsKey("CBResponseColum"))
                                    {
                                        CBResponseColum.Checked = readValues["CBResponseColum"] == "1";
                                    }
                                    if (ColumnResponseRename != null && readValues.ContainsKey("ColumnResponseRename"))
                                    {
                                        ColumnResponseRename.Text = readValues["ColumnResponseRename"];
                                    }
                                    if (ColumnResponseIndex != null && readValues.ContainsKey("ColumnResponseIndex"))
                                    {
                                        ColumnResponseIndex.Text = readValues["ColumnResponseIndex"];
                                    }

                                    ///不叫接口的列表显示
                                    if (CBShowColum != null && readValues.ContainsKey("ShowList"))
                                    {
                                        // "ShowList" and "ShowDrawer" map back to the CBShowColum
                                        // and CBDrawer checkboxes, mirroring the keys used when
                                        // saving.
                                        CBShowColum.Checked = readValues["ShowList"] == "1";
                                    }
                                    if (CBDrawer != null && readValues.ContainsKey("ShowDrawer"))
                                    {
                                        CBDrawer.Checked = readValues["ShowDrawer"] == "1";
                                    }
                                    if (ColumnWidth != null && readValues.ContainsKey("ColumnWidth"))
                                    {
                                        ColumnWidth.Text = readValues["ColumnWidth"];
                                    }
                                    if (ColumnIndex != null && readValues.ContainsKey("ColumnIndex"))
                                    {
                                        // An index saved as "" (from 9999) is restored as empty
                                        // text.
                                        ColumnIndex.Text = readValues["ColumnIndex"];
                                    }
                                    if (OrderByList != null && readValues.ContainsKey("OrderByType"))
                                    {
                                        // OrderByType, ContentAlign, DateFormat and DDLSummary are
                                        // restored as selected values of their drop-down lists.
                                        OrderByList.SelectedValue = readValues["OrderByType"];
                                    }
                                    if (SetContentAlign != null && readValues.ContainsKey("ContentAlign"))
                                    {
                                        SetContentAlign.SelectedValue = readValues["ContentAlign"];
                                    }
                                    if (DateFormat != null && readValues.ContainsKey("DateFormat"))
                                    {
                                        DateFormat.SelectedValue = readValues["DateFormat"];
                                    }
                                    if (DDLSummary != null && readValues.ContainsKey("DDLSummary"))
                                    {
                                        DDLSummary.SelectedValue = readValues["DDLSummary"];
                                    }
                                    if (DefaultValue != null && readValues.ContainsKey("DefaultValue"))
                                    {
                                        DefaultValue.Text = readValues["DefaultValue"];
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Recurses into non-restorable controls with the same table and root id.
                    ReadControlValue(dtCodeBuilder, control.Controls, codeBuilderId);
                }
            }
        }
        #endregion

        #region 异常导致的执行生成代码接口问题

        /// <summary>
        /// 获取后台接口执行方法名--要生成接口的单据编号（ZDH004-XYJ010006）
        /// </summary>
        /// <param name="OwnerNameSpace"></param>
        /// <returns></returns>
        public static string GetExcuteClassName(string OwnerNameSpace)
        {
            // Exact, case-sensitive match on the full namespace string. Any namespace not listed
            // returns an empty string.
            string ExcuteClassName = "";
            switch (OwnerNameSpace)
            {

                // The History, Running and Storage variants of one area mostly share a single
                // class name.
                case "SuperMap.RealEstate.Contract.History.Business":
                case "SuperMap.RealEstate.Contract.Running.Business":
                case "SuperMap.RealEstate.Contract.Storage.Business":
                    ExcuteClassName = "BUSINESSPROJECT";
                    break;

                case "SuperMap.RealEstate.Coop.Merchant.Business":
                    ExcuteClassName = "OWNERUNIT";
                    break;

                case "SuperMap.RealEstate.ExchangeData.Business":
                    ExcuteClassName = "ABNORMALITY";
                    break;

                case "SuperMap.RealEstate.HighWay.History.Business":
                case "SuperMap.RealEstate.HighWay.Running.Business":
                case "SuperMap.RealEstate.HighWay.Storage.Business":
                    ExcuteClassName = "HIGHWAYPROINST";
                    break;

                case "SuperMap.RealEstate.HighWay.SellData.Business":
                    ExcuteClassName = "ENDACCOUNT";
                    break;

                case "SuperMap.RealEstate.Finance.History.Business":
                case "SuperMap.RealEstate.Finance.Running.Business":
                case "SuperMap.RealEstate.Finance.Storage.Business":
                    ExcuteClassName = "FINANCEPROINST";
                    break;

                // This area lists only the History and Storage variants; a Running variant falls
                // through to an empty string.
                case "SuperMap.RealEstate.SendRec.History.Business":
                case "SuperMap.RealEstate.SendRec.Storage.Business":
                    ExcuteClassName = "SENDRECPROINST";
                    break;

                case "SuperMap.RealEstate.SaleStore.History.Business":
                case "SuperMap.RealEstate.SaleStore.Running.Business":
                case "SuperMap.RealEstate.SaleStore.Storage.Business":
                    ExcuteClassName = "SALESTOREPROINST";
                    break;

                case "SuperMap.RealEstate.Seller.History.Business":
                case "SuperMap.RealEstate.Seller.Running.Business":
                case "SuperMap.RealEstate.Seller.Storage.Business":
                    ExcuteClassName = "SELLERPROINST";
                    break;

                case "SuperMap.RealEstate.Personnel.History.Business":
                case "SuperMap.RealEstate.Personnel.Storage.Business":
                    ExcuteClassName = "STAFF";
                    break;

                case "SuperMap.RealEstate.FrameWork.Platform.Business":
                    ExcuteClassName = "PERMISSIONAPPLY";
                    break;

                case "SuperMap.RealEstate.MobileServicePlatform.Business":
                    ExcuteClassName = "APPMANAGE";
                    break;

                // In this area Running maps to a different name than History and Storage, unlike
                // the other grouped areas.
                case "SuperMap.RealEstate.MemberShip.History.Business":
                case "SuperMap.RealEstate.MemberShip.Storage.Business":
                    ExcuteClassName = "MEMBERSHIP";
                    break;
                case "SuperMap.RealEstate.MemberShip.Running.Business":
                    ExcuteClassName = "MEMBERPROINST";
                    break;

                // The test namespace maps to TEST, the last explicit case before the empty
                // default.
                case "SuperMap.RealEstate.FrameWork.Test.Business":
                    ExcuteClassName = "TEST";
                    break;
            }
            return ExcuteClassName;
        }
        #endregion

    }
}
