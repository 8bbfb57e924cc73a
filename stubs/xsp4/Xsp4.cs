// Stand-in for Debian's xsp4 (package mono-xsp4): that server does not start on Debian 12's Mono 6.8,
// whose Mono.Security no longer has the TLS types xsp4 4.2 was built against. This one serves an
// ASP.NET application folder the way xsp4 does over plain HTTP (options --root, --port, --address,
// --nonstop): ApplicationHost makes the application's domain (its bin/ and Web.config), an
// HttpListener there takes the requests and HttpRuntime answers them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace Xsp4
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string root = ".", address = "0.0.0.0";
            int port = 8080;
            bool nonstop = false;
            for (int i = 0; i < args.Length; i++)
            {
                string[] kv = args[i].Split(new[] { '=' }, 2);
                string Value() => kv.Length > 1 ? kv[1] : args[++i];
                switch (kv[0])
                {
                    case "--root": root = Value(); break;
                    case "--port": port = int.Parse(Value()); break;
                    case "--address": address = Value(); break;
                    case "--nonstop": nonstop = true; break;
                    // Only these four options are known. Any other xsp4 option, such as
                    // --applications, ends the program with exit code 1 instead of being honored.
                    default: Console.Error.WriteLine("xsp4: unknown option " + args[i]); return 1;
                }
            }
            root = Path.GetFullPath(root);
            Host host = Serve(root, address, port);
            // ASP.NET unloads the application's domain when bin/ or Web.config changes (as after a
            // build); xsp4 then starts it again, and so does this.
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(1000);
                    try
                    {
                        host.Ping();
                    }
                    catch (AppDomainUnloadedException)
                    {
                        host = Serve(root, address, port);
                    }
                }
            }) { IsBackground = true }.Start();
            Console.WriteLine("Listening on address: " + address);
            Console.WriteLine("Root directory: " + root);
            Console.WriteLine("Listening on port: " + port);
            if (nonstop)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            Console.WriteLine("Hit Return to stop the server.");
            Console.ReadLine();
            host.Stop();
            return 0;
        }

        private static Host Serve(string root, string address, int port)
        {
            // The one application always sits at the virtual path / over the root folder. xsp4's
            // mapping of several applications to other virtual paths has no counterpart here.
            var host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
            host.Start(address, port);
            return host;
        }
    }

    /// <summary>Lives in the application's domain and hands each request to HttpRuntime.</summary>
    public class Host : MarshalByRefObject
    {
        private HttpListener listener;

        public override object InitializeLifetimeService() => null;

        public void Start(string address, int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://" + (address == "0.0.0.0" ? "*" : address) + ":" + port + "/");
            listener.Start();
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => listener.Close();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (HttpListenerException) { return; }
                    catch (ObjectDisposedException) { return; }
                    ThreadPool.QueueUserWorkItem(_ => HttpRuntime.ProcessRequest(new ListenerWorkerRequest(context)));
                }
            }) { IsBackground = true }.Start();
        }

        public void Ping()
        {
        }

        public void Stop() => listener.Close();
    }

    /// <summary>One HttpListener request as ASP.NET reads and answers it.</summary>
    internal class ListenerWorkerRequest : HttpWorkerRequest
    {
        private readonly HttpListenerContext context;
        private readonly string filePath, pathInfo;
        private byte[] body;

        public ListenerWorkerRequest(HttpListenerContext context)
        {
            this.context = context;
            // The file is the longest leading part of the path that exists; the rest is path info
            // (/Service.asmx/Method).
            string path = context.Request.Url.AbsolutePath;
            filePath = path;
            pathInfo = "";
            for (int i = path.IndexOf('/', 1); i > 0; i = path.IndexOf('/', i + 1))
            {
                if (File.Exists(MapPath(path.Substring(0, i))))
                {
                    filePath = path.Substring(0, i);
                    pathInfo = path.Substring(i);
                    break;
                }
            }
        }

        public override string GetUriPath() => context.Request.Url.AbsolutePath;
        public override string GetQueryString() => context.Request.Url.Query.TrimStart('?');
        public override string GetRawUrl() => context.Request.RawUrl;
        public override string GetHttpVerbName() => context.Request.HttpMethod;
        public override string GetHttpVersion() => "HTTP/" + context.Request.ProtocolVersion;
        public override string GetRemoteAddress() => context.Request.RemoteEndPoint.Address.ToString();
        public override int GetRemotePort() => context.Request.RemoteEndPoint.Port;
        public override string GetLocalAddress() => context.Request.LocalEndPoint.Address.ToString();
        public override int GetLocalPort() => context.Request.LocalEndPoint.Port;
        public override string GetServerName() => context.Request.Url.Host;
        public override string GetAppPath() => HttpRuntime.AppDomainAppVirtualPath;
        public override string GetAppPathTranslated() => HttpRuntime.AppDomainAppPath;
        public override string GetFilePath() => filePath;
        public override string GetFilePathTranslated() => MapPath(filePath);
        public override string GetPathInfo() => pathInfo;

        public override string MapPath(string virtualPath)
        {
            string rest = virtualPath.Substring(Math.Min(virtualPath.Length, HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/').Length)).TrimStart('/');
            return Path.Combine(HttpRuntime.AppDomainAppPath, rest.Replace('/', Path.DirectorySeparatorChar));
        }

        public override string GetKnownRequestHeader(int index) => context.Request.Headers[GetKnownRequestHeaderName(index)];
        public override string GetUnknownRequestHeader(string name) => context.Request.Headers[name];

        public override string[][] GetUnknownRequestHeaders()
        {
            var headers = new List<string[]>();
            foreach (string name in context.Request.Headers.AllKeys)
            {
                if (GetKnownRequestHeaderIndex(name) < 0)
                    headers.Add(new[] { name, context.Request.Headers[name] });
            }
            return headers.ToArray();
        }

        private byte[] Body()
        {
            if (body == null)
            {
                using (var buffer = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(buffer);
                    body = buffer.ToArray();
                }
            }
            return body;
        }

        public override byte[] GetPreloadedEntityBody() => Body();
        public override bool IsEntireEntityBodyIsPreloaded() => true;
        public override int GetTotalEntityBodyLength() => Body().Length;
        public override int ReadEntityBody(byte[] buffer, int size) => 0;

        public override void SendStatus(int statusCode, string statusDescription)
        {
            context.Response.StatusCode = statusCode;
            context.Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value) => SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);

        public override void SendUnknownResponseHeader(string name, string value)
        {
            switch (name)
            {
                case "Content-Length": context.Response.ContentLength64 = long.Parse(value); break;
                case "Content-Type": context.Response.ContentType = value; break;
                case "Transfer-Encoding": break;
                default: context.Response.AddHeader(name, value); break;
            }
        }

        public override void SendResponseFromMemory(byte[] data, int length) => context.Response.OutputStream.Write(data, 0, length);

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var file = File.OpenRead(filename))
            {
                file.Seek(offset, SeekOrigin.Begin);
                var buffer = new byte[length];
                int read = file.Read(buffer, 0, buffer.Length);
                SendResponseFromMemory(buffer, read);
            }
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            throw new NotSupportedException();
        }

        public override void FlushResponse(bool finalFlush)
        {
            context.Response.OutputStream.Flush();
        }

        public override void EndOfRequest()
        {
            context.Response.Close();
        }
    }
}
