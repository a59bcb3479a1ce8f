/*
 * Builds and sends one form POST with HttpWebRequest and hands back the response unread; headers,
 * timeout and cookies are optional, but the form fields are required.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace BrineNix.ToolBox.Https
{
    public class HttpHelper
    {
        /// <summary>
        /// POSTs the form fields, form-url-encoded in UTF-8
        /// </summary>
        public static HttpWebResponse PostHttpResponse(string url, IDictionary<string, string> headers, IDictionary<string, string> parameters, int? timeout, CookieCollection cookies)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            if (headers != null)
            {
                foreach (KeyValuePair<string, string> header in headers)
                {
                    request.Headers[header.Key] = header.Value;
                }
            }
            // Timeout is in milliseconds; left null, HttpWebRequest keeps its own default of 100
            // seconds.
            if (timeout.HasValue)
            {
                request.Timeout = timeout.Value;
            }
            if (cookies != null)
            {
                request.CookieContainer = new CookieContainer();
                request.CookieContainer.Add(new Uri(url), cookies);
            }
            // Each key and value is percent-escaped, so {"a b": "x&y"} becomes a%20b=x%26y; a null
            // parameters dictionary or a null value throws here, before the request stream is
            // opened.
            string form = string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
            byte[] data = Encoding.UTF8.GetBytes(form);
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            // An error status comes out as a WebException; the caller owns the returned response
            // and has to dispose it.
            return (HttpWebResponse)request.GetResponse();
        }
    }
}
