/*
 * Fetches text from a fixed web endpoint. The public overload sends its argument as the "pid"
 * query value with empty credentials, and the private one does a blocking download and decodes the
 * body as UTF-8. Network and HTTP errors from DownloadData reach the caller.
 */
using System;
using System.Net;
using System.Text;

namespace BrineNix.ToolBox.Common
{
    public class RequestDataHelper
    {
        /// <summary>
        /// 获取流
        /// </summary>
        public static string RequestData(string parameter)
        {
            return RequestDataHelper.RequestData("http://toolbox.dranonia.example/app/toolxiazai", "", "", parameter);
        }
        ///请求数据
        private static string RequestData(string baseUrl, string user, string pwd, string parameter)
        {
            using (var client = new WebClient())
            {
                client.Credentials = new NetworkCredential(user, pwd);

                //加参数
                client.QueryString.Add("pid", parameter);
                return Encoding.UTF8.GetString(client.DownloadData(new Uri(baseUrl)));
            }
        }
    }
}
