/*
 * Exercises the static CommonHelper tools against real local resources: a per-test temp folder, a
 * local upload receiver, a background build and script run, a loopback HTTP listener and in-memory
 * drop-down lists. The constructor clears the shared log directory and installs a fake HttpContext
 * before any helper runs. Results that the helpers produce after returning are checked by polling
 * log files through WaitForLog. Dispose removes everything written under the temp path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using HZQR.Common;
using PublishServer;
using SuperMap.RealEstate.FrameWork.Platform.Business;
using SuperMap.RealEstate.ServiceModel;
using SuperMap.RealEstate.Web.UI.WebControls;
using Xunit;

namespace FrameWork.Platform.Business.Tests
{
    /// <summary>
    /// 文件保存与上传、编译与批处理、HTTP 请求、下拉框辅助
    /// </summary>
    public class ToolsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance per test, so each test gets its own uniquely named
        /// folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "fwpb-" + Guid.NewGuid().ToString("N"));

        public ToolsTests()
        {
            Directory.CreateDirectory(_folder);
            // 每个测试只认自己写下的日志
            if (Directory.Exists(LogUtil.LogDirectory))
            {
                // Removing old logs means WaitForLog can only match entries written during the
                // current test.
                Directory.Delete(LogUtil.LogDirectory, true);
            }
            // 页面请求上下文（上传时用于 Server.UrlEncode），如在 ASP.NET 宿主中：应用路径先于 System.Web 配置设定
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            // A minimal request and response give the helpers a non-null HttpContext.Current
            // outside a web host.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
        }

        public void Dispose()
        {
            // Deletes temp files whose names start with this folder's name, then the folder itself
            // recursively.
            foreach (string file in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(_folder) + "*"))
            {
                File.Delete(file);
            }
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Polls up to 600 times at 100 ms (about 60 seconds) for a log file ending in suffix +
        /// ".log" that contains text; returns that file's content, or null on timeout.
        /// </summary>
        private static string WaitForLog(string suffix, string text)
        {
            for (int i = 0; i < 600; i++)
            {
                string found = Directory.Exists(LogUtil.LogDirectory)
                    ? Directory.GetFiles(LogUtil.LogDirectory, "*" + suffix + ".log").Select(File.ReadAllText).FirstOrDefault(t => t.Contains(text))
                    : null;
                if (found != null)
                {
                    return found;
                }
                Thread.Sleep(100);
            }
            return null;
        }

        [Fact]
        public void SaveFile_WritesLocallyOrUploadsToThePublishServer()
        {
            string tsx = Path.Combine(_folder, "index.tsx");
            File.WriteAllText(tsx, "旧内容");
            CommonHelper.SaveFile(tsx, "新内容");
            // Comparing raw bytes with GetBytes, which has no preamble, expects UTF-8 without a
            // BOM, replacing the old content.
            Assert.Equal(Encoding.UTF8.GetBytes("新内容"), File.ReadAllBytes(tsx));
            string bat = Path.Combine(_folder, "run.bat");
            CommonHelper.SaveFile(bat, "echo é");
            // For a .bat file the helper is expected to write ASCII, so the non-ASCII character
            // becomes '?'.
            Assert.Equal("echo ?", File.ReadAllText(bat, Encoding.ASCII));

            CommonHelper.SaveFile(_folder, "local.tsx", "本地", "");
            // An empty server address means a local write; the expected path is joined with a
            // backslash.
            Assert.Equal("本地", File.ReadAllText(_folder + "\\" + "local.tsx"));

            using (FileUploadReceiver receiver = new FileUploadReceiver())
            {
                string remote = Path.Combine(_folder, "发布 目录");
                // The space and non-ASCII characters in the target folder exercise URL encoding on
                // the upload path.
                CommonHelper.SaveFile(remote, "service.ts", "export const a = '上传';", receiver.Url);
                Assert.Equal("export const a = '上传';", File.ReadAllText(Path.Combine(remote, "service.ts")));
                // A successful upload is also expected to leave a "_Transmission" log entry naming
                // the file.
                Assert.NotNull(WaitForLog("_Transmission", "上传成功：service.ts"));
            }
        }

        [Fact]
        public void SaveChartFile_RecordsThePageInterfaceOnceAndSavesTheFile()
        {
            // The session carries interface id 77, which the query below filters on.
            string session = JsonConvert.SerializeObject(ChartCodeTests.Setting("77"));
            using (Transaction transaction = new Transaction())
            using (FileUploadReceiver receiver = new FileUploadReceiver())
            {
                CommonHelper.SaveChartFile(transaction, session, "销售统计", "const chart = 1;", _folder, "FChart.tsx", 5, "张三");
                // Saving the same file twice must not add a second page record, only overwrite the
                // file.
                CommonHelper.SaveChartFile(transaction, session, "销售统计", "const chart = 2;", _folder, "FChart.tsx", 5, "张三");
                CommonHelper.SaveChartFile(transaction, session, "销售统计", "const chart = 3;", Path.Combine(_folder, "remote"), "TChart.tsx", 5, "张三", receiver.Url);

                List<RTPAGEINTERFACE> pages = new RTPAGEINTERFACE(transaction).FillCollection("WHERE INTERFACE_ID = 77 ORDER BY RTPAGEINTERFACE_ID");
                // Rows ordered by id: one for the local file and one for the uploaded file, giving
                // two in total.
                Assert.Equal(new[] { _folder + "\\FChart.tsx", Path.Combine(_folder, "remote") + "\\TChart.tsx" }, pages.Select(p => p.PAGE_URL));
                Assert.All(pages, p => Assert.Equal("销售统计", p.PAGE_NAME));
                Assert.Equal(5, pages[0].STAFF_ID);
                Assert.Equal("const chart = 2;", File.ReadAllText(_folder + "\\FChart.tsx"));
                Assert.Equal("const chart = 3;", File.ReadAllText(Path.Combine(_folder, "remote", "TChart.tsx")));
            }
        }

        [Fact]
        public void RebuildslnAndRunBat_RunInTheBackgroundAndLog()
        {
            File.WriteAllText(Path.Combine(_folder, "A.cs"), "public class Tiny { }");
            string project = Path.Combine(_folder, "Tiny.csproj");
            // A minimal project that builds a library named Tiny from A.cs into bin\Release.
            File.WriteAllText(project, "<Project ToolsVersion=\"4.0\" DefaultTargets=\"Build\" xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">" +
                "<PropertyGroup><OutputType>Library</OutputType><AssemblyName>Tiny</AssemblyName><OutputPath>bin\\$(Configuration)\\</OutputPath>" +
                "<TargetFrameworkVersion>v4.5</TargetFrameworkVersion></PropertyGroup><ItemGroup><Compile Include=\"A.cs\" /><Reference Include=\"System\" /></ItemGroup>" +
                "<Import Project=\"$(MSBuildBinPath)\\Microsoft.CSharp.targets\" /></Project>");
            Label notice = new Label();
            // The build runs in the background and reports completion by setting the label's text.
            CommonHelper.Rebuildsln("xbuild", project, "Release", notice);
            // Waits up to 1200 × 100 ms (about 120 seconds) for the completion text.
            for (int i = 0; i < 1200 && notice.Text != "编译结束"; i++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal("编译结束", notice.Text);
            Assert.True(File.Exists(Path.Combine(_folder, "bin", "Release", "Tiny.dll")));
            Assert.NotNull(WaitForLog("_slnDebug", "Tiny.csproj"));

            string script = Path.Combine(_folder, "publish.bat");
            // Although named .bat, the file is a shell script, made executable by chmod so it can
            // run here.
            File.WriteAllText(script, "#!/bin/sh\necho \"ran in $(pwd)\"\n");
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            CommonHelper.RunBat(script);
            // Expecting the folder in the output implies the script runs with its own folder as
            // working directory.
            Assert.NotNull(WaitForLog("_RunBat", "ran in " + _folder));
        }

        [Fact]
        public void HttpUrlPostAndGet_ReturnTheBodyOrTheError()
        {
            // Binding to port 0 and stopping yields a port that was free a moment ago, reused for
            // the listener.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (HttpListener peer = new HttpListener())
            {
                peer.Prefixes.Add("http://127.0.0.1:" + port + "/");
                peer.Start();
                // Serves exactly two requests, echoing method, path and query, content type and
                // body so each assertion sees what the helper sent.
                Thread answer = new Thread(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        HttpListenerContext context = peer.GetContext();
                        string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                        byte[] bytes = Encoding.UTF8.GetBytes(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + context.Request.ContentType + " " + body);
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                });
                answer.Start();
                Assert.Equal("POST /api/save application/json {\"a\":\"值\"}", CommonHelper.HttpUrlPost("{\"a\":\"值\"}", "http://127.0.0.1:" + port + "/api/save", "application/json", 10));
                // The GET is expected to send a form-urlencoded content type with an empty body,
                // hence the trailing space.
                Assert.Equal("GET /api/list?x=1 application/x-www-form-urlencoded ", CommonHelper.HttpUrlGet("http://127.0.0.1:" + port + "/api/list?x=1", timeout: 10));
                // Joining before the listener is disposed ensures both requests were answered.
                answer.Join();
            }

            // With the listener gone the connection fails; the helper returns the error text
            // instead of throwing.
            string refused = CommonHelper.HttpUrlPost("a=1", "http://127.0.0.1:" + port + "/closed");
            Assert.Contains("WebException", refused);
            // Each failed request is also logged under "_Error" with its kind, data and URL.
            Assert.NotNull(WaitForLog("_Error", "Post请求：a=1，http://127.0.0.1:" + port + "/closed"));
            Assert.Contains("WebException", CommonHelper.HttpUrlGet("http://127.0.0.1:" + port + "/closed"));
            Assert.NotNull(WaitForLog("_Error", "Get请求：http://127.0.0.1:" + port + "/closed"));
        }

        [Fact]
        public void DropDownHelpers_CopyItemsAndReadSelectedTexts()
        {
            DropDownListEx source = new DropDownListEx();
            source.Items.Add(new ListItemEx { Text = "员工【STAFF】", Value = "1", Level = 0, ColorStringEx = "red", GroupIndex = 2 });
            source.Items.Add(new ListItemEx { Text = "姓名【NAME】", Value = "2", Level = 1, Enabled = false });
            source.Items.Add(new ListItemEx { Text = "部门【DEPT】", Value = "3", Level = 1 });

            DropDownListEx all = new DropDownListEx();
            CommonHelper.CopyDropDownlist(source, all);
            // A full copy keeps value, level, enabled state, colour and group index; unset ones
            // read as an empty colour and group 0.
            Assert.Equal(new[] { "1:0:True:red:2", "2:1:False::0", "3:1:True::0" }, all.Items.Select(i => i.Value + ":" + i.Level + ":" + i.Enabled + ":" + i.ColorStringEx + ":" + i.GroupIndex));
            DropDownListEx one = new DropDownListEx();
            CommonHelper.CopyDropDownlist(source, one, "2");
            // Copying a single value keeps only that item and resets its level to 0.
            Assert.Equal("2:0", one.Items.Single().Value + ":" + one.Items.Single().Level);
            DropDownListEx some = new DropDownListEx();
            CommonHelper.CopyDropDownlist(source, some, new List<string> { "1", "3" });
            // Copying by a list of values also resets each copied item's level to 0.
            Assert.Equal(new[] { "1:0", "3:0" }, some.Items.Select(i => i.Value + ":" + i.Level));

            // A comma-separated value selects several items at once.
            source.SelectedValue = "3,1";
            // Texts come back in list order, not in the order given in the selected value.
            Assert.Equal("员工【STAFF】,部门【DEPT】", CommonHelper.GetSelectedContent(source));
            // Passing true strips the bracketed part from each text.
            Assert.Equal("员工,部门", CommonHelper.GetSelectedContent(source, true));
        }
    }
}
