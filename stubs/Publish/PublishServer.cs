// Stand-in for the platform's publish server (publish/FileUpload.ashx, not available here): a small
// loopback HTTP receiver that writes each posted text to FileDir/FileName taken from the URL-encoded headers.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace PublishServer
{
    /// <summary>
    /// 文件发布接收端（仅本机回环地址）
    /// </summary>
    public class FileUploadReceiver : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;

        public FileUploadReceiver()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/publish/FileUpload.ashx";
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/publish/");
            _listener.Start();
            _thread = new Thread(Receive) { IsBackground = true };
            _thread.Start();
        }

        /// <summary>
        /// 上传地址（postUrl）
        /// </summary>
        public string Url { get; private set; }

        private void Receive()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                string fileDir = HttpUtility.UrlDecode(context.Request.Headers["FileDir"]);
                string fileName = HttpUtility.UrlDecode(context.Request.Headers["FileName"]);
                string text;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                Directory.CreateDirectory(fileDir);
                File.WriteAllText(Path.Combine(fileDir, fileName), text, new UTF8Encoding(false));
                byte[] answer = Encoding.UTF8.GetBytes("上传成功：" + fileName);
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
