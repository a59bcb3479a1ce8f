// A small working replacement for the toolbox web service, which can't be had here. It answers
// from data.json beside it, by the request's own values; the addresses are the settings' own.
// Sign-in is a plain stand-in: it checks the user name and password hash and nothing more.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace ToolBoxServer
{
    public static class Server
    {
        public static void Main()
        {
            Start();
            Console.WriteLine("ToolBoxServer: listening on port 8085");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Answers on port 8085 in the background, to requests sent there through the proxy setting.
        /// </summary>
        public static void Start()
        {
            JObject data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://+:8085/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    Answer(data, listener.GetContext());
                }
            }) { IsBackground = true }.Start();
        }

        private static void Answer(JObject data, HttpListenerContext context)
        {
            NameValueCollection form = new NameValueCollection();
            foreach (string[] field in new StreamReader(context.Request.InputStream).ReadToEnd().Split('&').Select(field => field.Split('=')).Where(field => field.Length == 2))
            {
                form.Add(WebUtility.UrlDecode(field[0]), WebUtility.UrlDecode(field[1]));
            }
            string path = context.Request.Url.AbsolutePath;
            JToken answer = null;
            if (path == "/app/toolxiazai")
            {
                JToken user = Find(data["Users"], "Id", context.Request.QueryString["pid"]);
                answer = new JObject
                {
                    ["Tools"] = ToolDtos(data, user, "Tools"),
                    ["Developer"] = ToolDtos(data, user, "Developer"),
                    ["Log"] = ToolDtos(data, user, "Log"),
                    ["Notice"] = data["Notices"]
                };
            }
            else if (path == PathOf("501772033"))
            {
                JToken user = Find(data["Users"], "Name", form["501772088"]);
                answer = UserResult(user != null && (string)user["Password"] == form["501772077"] ? user : null);
            }
            else if (path == PathOf("501772015"))
            {
                answer = UserResult(Find(data["Users"], "Id", form["501771913"]));
            }
            else if (path == PathOf("501772262"))
            {
                answer = Find(data["Tools"], "ID", form["501772162"]);
            }
            if (answer == null)
            {
                context.Response.StatusCode = 404;
            }
            else
            {
                byte[] body = Encoding.UTF8.GetBytes(answer.ToString());
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            context.Response.Close();
        }

        private static string PathOf(string setting)
        {
            return new Uri(ConfigurationManager.AppSettings[setting]).AbsolutePath;
        }

        private static JToken Find(JToken items, string field, string value)
        {
            return items.FirstOrDefault(item => (string)item[field] == value);
        }

        private static JObject UserResult(JToken user)
        {
            if (user == null)
            {
                return new JObject { ["Success"] = false };
            }
            return new JObject
            {
                ["Success"] = true,
                ["Data"] = new JObject { ["Id"] = user["Id"], ["Name"] = user["Name"], ["Nick"] = user["Nick"], ["AvatarUrl"] = user["AvatarUrl"] }
            };
        }

        /// <summary>
        /// The user's entries of one list, each with its tool's fields; none for an unknown user
        /// </summary>
        private static JArray ToolDtos(JObject data, JToken user, string list)
        {
            return new JArray((user == null ? new JArray() : user[list]).Select(entry =>
            {
                JToken tool = Find(data["Tools"], "ID", (string)entry["TId"]);
                return new JObject
                {
                    ["UsingId"] = entry["UsingId"],
                    ["TId"] = tool["ID"],
                    ["Name"] = tool["Name"],
                    ["Ico"] = tool["Ico"],
                    ["Summary"] = tool["Summary"],
                    ["Version"] = tool["Version"],
                    ["Category"] = tool["Category"]
                };
            }));
        }
    }
}
