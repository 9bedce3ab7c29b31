// Stand-in server for DALLELOR: one HttpListener on 127.0.0.1 serving the routes that the classes
// implementing IRoutes register. Usage: StubServer.exe [port] (default 18080). Stops on Enter or
// when its standard input ends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace StubServer
{
    /// <summary>An answer: status, content type and body.</summary>
    public class Reply
    {
        public int Status = 200;
        public string ContentType = "application/json";
        public string Body = string.Empty;
        /// <summary>A binary body, sent instead of Body when set.</summary>
        public byte[] Data;
        public Dictionary<string, string> Headers = new Dictionary<string, string>();

        public static Reply Json(object value) => new Reply { Body = Newtonsoft.Json.JsonConvert.SerializeObject(value) };
        public static Reply Text(string text) => new Reply { ContentType = "text/plain", Body = text };
        public static Reply NotFound() => new Reply { Status = 404, ContentType = "text/plain", Body = "not found" };
    }

    /// <summary>One request: method, path, query and the form fields of a POST.</summary>
    public class Call
    {
        public string Method;
        public string Path;
        public System.Collections.Specialized.NameValueCollection Query;
        public System.Collections.Specialized.NameValueCollection Form;
        public string Body;
        public string RemoteAddress;
    }

    /// <summary>An area's routes: path (without the leading slash) to handler.</summary>
    public interface IRoutes
    {
        void Register(IDictionary<string, Func<Call, Reply>> routes);
    }

    public static class Program
    {
        public static readonly Dictionary<string, Func<Call, Reply>> Routes = new Dictionary<string, Func<Call, Reply>>(StringComparer.OrdinalIgnoreCase);

        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            foreach (var type in typeof(Program).Assembly.GetTypes().Where(t => typeof(IRoutes).IsAssignableFrom(t) && !t.IsInterface))
            {
                ((IRoutes)Activator.CreateInstance(type)).Register(Routes);
            }
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"StubServer listening on http://127.0.0.1:{port}/ ({Routes.Count} routes)");
            listener.BeginGetContext(OnContext, listener);
            Console.In.ReadLine();
            listener.Stop();
        }

        private static void OnContext(IAsyncResult ar)
        {
            var listener = (HttpListener)ar.AsyncState;
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(OnContext, listener);
            }
            catch (Exception)
            {
                return;
            }
            Reply reply;
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                var call = new Call
                {
                    Method = context.Request.HttpMethod,
                    Path = context.Request.Url.AbsolutePath.Trim('/'),
                    Query = context.Request.QueryString,
                    Form = HttpUtility.ParseQueryString(body),
                    Body = body,
                    RemoteAddress = context.Request.RemoteEndPoint.Address.ToString()
                };
                Func<Call, Reply> handler;
                // A route ending in "/*" takes any last path segment.
                var wildcard = call.Path.Substring(0, call.Path.LastIndexOf('/') + 1) + "*";
                reply = Routes.TryGetValue(call.Path, out handler) || Routes.TryGetValue(wildcard, out handler) ? handler(call) : Reply.NotFound();
                Console.WriteLine($"{call.Method} /{call.Path} -> {reply.Status}");
            }
            catch (Exception ex)
            {
                reply = new Reply { Status = 500, ContentType = "text/plain", Body = ex.Message };
            }
            var bytes = reply.Data ?? Encoding.UTF8.GetBytes(reply.Body);
            context.Response.StatusCode = reply.Status;
            context.Response.ContentType = reply.ContentType;
            foreach (var header in reply.Headers) context.Response.Headers[header.Key] = header.Value;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
