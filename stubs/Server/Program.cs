// Stand-in for the enterprise server the client talks to: an HttpListener on 127.0.0.1 that answers
// the token REST endpoints, /help, and SOAP 1.1 document/literal calls (one generic dispatcher over
// Operations), from in-memory state seeded from data/server.xml.
// Usage: Server.exe [--port 8080] [--token-ttl seconds] [--data folder] [--local-help]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace Elvizo.IXNEDEX.Stubs.Server
{
    public static class Program
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string Realm = "spectrum";
        private const string TokenPath = "/security/rest/token/access/session/";
        private static readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();
        private static State state;

        public static int Main(string[] args)
        {
            int port = 8080;
            double ttl = 1800;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            bool localHelp = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--token-ttl": ttl = double.Parse(args[++i]); break;
                    case "--data": data = args[++i]; break;
                    case "--local-help": localHelp = true; break;
                    default:
                        Console.Error.WriteLine("Usage: Server.exe [--port 8080] [--token-ttl seconds] [--data folder] [--local-help]");
                        return 2;
                }
            }
            state = State.Load(data);
            state.TokenLifetime = TimeSpan.FromSeconds(ttl);
            state.LocalHelp = localHelp;

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:{0}/", port);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            try
            {
                if (request.HttpMethod == "GET" && path.StartsWith(TokenPath))
                    IssueToken(context, path.Substring(TokenPath.Length));
                else if (path == "/security/rest/token/logout")
                    Logout(context);
                else if (path == "/help" || path.StartsWith("/help/"))
                    Reply(context, state.LocalHelp ? 200 : 404, "text/plain", state.LocalHelp ? "Help" : "Not Found");
                else if (request.HttpMethod == "POST")
                    Soap(context);
                else
                    Reply(context, 404, "text/plain", "Not Found");
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                Reply(context, 500, "text/plain", e.Message);
            }
            finally
            {
                context.Response.Close();
            }
        }

        private static void IssueToken(HttpListenerContext context, string ttlMillis)
        {
            User user = BasicUser(context.Request);
            if (user == null)
            {
                Challenge(context, "Basic");
                return;
            }
            long ttl = long.Parse(ttlMillis);
            TimeSpan lifetime = ttl > 0 ? TimeSpan.FromMilliseconds(ttl) : state.TokenLifetime;
            string token = Guid.NewGuid().ToString("N");
            lock (state)
                state.Tokens[token] = new Token { User = user.name, Expires = DateTime.UtcNow + lifetime };
            context.Response.AppendHeader("Set-Cookie", "JSESSIONID=" + Guid.NewGuid().ToString("N") + "; Path=/");
            Reply(context, 200, "application/json",
                "{\"access_token\":\"" + token + "\",\"token_type\":\"bearer\",\"expires_in\":" + (long)lifetime.TotalSeconds + "}");
        }

        private static void Logout(HttpListenerContext context)
        {
            string auth = context.Request.Headers["Authorization"] ?? "";
            if (auth.StartsWith("Bearer "))
                lock (state)
                    state.Tokens.Remove(auth.Substring(7));
            Reply(context, 200, "text/plain", "");
        }

        /// <summary>
        /// A valid Bearer token or Basic credentials admit a call; authenticate needs neither.
        /// </summary>
        private static void Soap(HttpListenerContext context)
        {
            var document = new XmlDocument();
            document.Load(context.Request.InputStream);
            XmlElement call = document.DocumentElement.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "Body")
                .ChildNodes.OfType<XmlElement>().First();

            User user = null;
            if (call.LocalName != "authenticate")
            {
                string auth = context.Request.Headers["Authorization"] ?? "";
                if (auth.StartsWith("Bearer "))
                {
                    lock (state)
                    {
                        Token token;
                        if (state.Tokens.TryGetValue(auth.Substring(7), out token) && token.Expires > DateTime.UtcNow)
                            user = state.FindUser(token.User, null);
                    }
                    if (user == null)
                    {
                        Challenge(context, "Bearer");
                        return;
                    }
                }
                else if ((user = BasicUser(context.Request)) == null)
                {
                    Challenge(context, "Basic");
                    return;
                }
            }

            MethodInfo method = typeof(Operations).GetMethod(call.LocalName);
            if (method == null)
            {
                SoapFault(context, "Unknown operation " + call.LocalName + ".");
                return;
            }
            ParameterInfo[] parameters = method.GetParameters();
            var values = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                XmlElement arg = call.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "arg" + i);
                Type type = parameters[i].ParameterType;
                values[i] = arg != null ? Serializer(type, arg.LocalName, arg.NamespaceURI).Deserialize(new XmlNodeReader(arg))
                    : type.IsValueType ? Activator.CreateInstance(type) : null;
            }

            var text = new StringBuilder();
            lock (state)
            {
                object result;
                try
                {
                    result = method.Invoke(new Operations(state, user, context.Request.UserHostName), values);
                }
                catch (TargetInvocationException e) when (e.InnerException is Unauthorized)
                {
                    Reply(context, 401, "text/plain", "Unauthorized");
                    return;
                }
                catch (TargetInvocationException e) when (e.InnerException is Fault || e.InnerException is IOException)
                {
                    SoapFault(context, e.InnerException.Message);
                    return;
                }
                using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                {
                    writer.WriteStartElement("soap", "Envelope", SoapNs);
                    writer.WriteStartElement("soap", "Body", SoapNs);
                    writer.WriteStartElement("ns", call.LocalName + "Response", call.NamespaceURI);
                    Array array = result as Array;
                    if (array != null)
                        foreach (object item in array)
                            WriteReturn(writer, item, method.ReturnType.GetElementType());
                    else if (result != null)
                        WriteReturn(writer, result, method.ReturnType);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
            }
            Reply(context, 200, "text/xml; charset=utf-8", text.ToString());
        }

        private static void WriteReturn(XmlWriter writer, object value, Type type)
        {
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "");
            Serializer(type, "return", "").Serialize(writer, value, namespaces);
        }

        private static void SoapFault(HttpListenerContext context, string message)
        {
            var text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNs);
                writer.WriteStartElement("soap", "Body", SoapNs);
                writer.WriteStartElement("soap", "Fault", SoapNs);
                writer.WriteElementString("faultcode", "soap:Server");
                writer.WriteElementString("faultstring", message);
                writer.WriteElementString("detail", "");
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            Reply(context, 500, "text/xml; charset=utf-8", text.ToString());
        }

        private static XmlSerializer Serializer(Type type, string element, string ns)
        {
            string key = type.FullName + "|" + element + "|" + ns;
            lock (serializers)
            {
                XmlSerializer serializer;
                if (!serializers.TryGetValue(key, out serializer))
                    serializers[key] = serializer = new XmlSerializer(type, new XmlRootAttribute(element) { Namespace = ns });
                return serializer;
            }
        }

        private static User BasicUser(HttpListenerRequest request)
        {
            string auth = request.Headers["Authorization"] ?? "";
            if (!auth.StartsWith("Basic "))
                return null;
            string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6))).Split(new[] { ':' }, 2);
            lock (state)
                return pair.Length == 2 ? state.FindUser(pair[0], pair[1]) : null;
        }

        /// <summary>
        /// A 401 that asks for credentials; refused Basic credentials get none, so that the client gives
        /// up at once instead of asking its authentication modules.
        /// </summary>
        private static void Challenge(HttpListenerContext context, string scheme)
        {
            if (scheme == "Bearer" || !(context.Request.Headers["Authorization"] ?? "").StartsWith("Basic "))
                context.Response.AppendHeader("WWW-Authenticate", scheme + " realm=\"" + Realm + "\"");
            Reply(context, 401, "text/plain", "Unauthorized");
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
