/*
 * Two calls to a remote API are signed in the same way. Each reads an app key, app secret and
 * endpoint URL from app settings through EncryptHelper.Decrypt. It then stamps the request with
 * the current local time, using a format string from ResourceStrings. The signature is
 * EncryptHelper.MD5Encrypt applied to a lowercased concatenation of key, secret, labelled
 * parameters and timestamp. The same values go into form data, the form is posted, and the UTF-8
 * JSON reply is deserialized as LoginResult. Data is read only when Success is set. GetUserId
 * returns an id, and GetUserModel takes such an id to build a User.
 */
using Newtonsoft.Json;
using BrineNix.ToolBox.Common;
using BrineNix.ToolBox.Https;
using BrineNix.ToolBox.Model.Data;
using BrineNix.ToolBox.Model.Entity;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace BrineNix.ToolBox.Model.Repository
{
    /// <summary>
    /// 用户仓储
    /// </summary>
    public class UserRepository
    {
        /// <summary>
        ///  用户登录
        /// </summary>
        /// <param name="userName">登录名</param>
        /// <param name="password">密码</param>
        /// <returns></returns>
        public static async Task<Guid> GetUserId(string userName, string password)
        {
            // This stays Guid.Empty unless the reply reports success, so an empty id means the
            // login did not succeed.
            Guid userId = Guid.Empty;
            string appKey = EncryptHelper.Decrypt(ConfigurationManager.AppSettings[ResourceStrings.GetString(501772133)]);
            string appSecret = EncryptHelper.Decrypt(ConfigurationManager.AppSettings[ResourceStrings.GetString(501772145)]);
            string loginUrl = EncryptHelper.Decrypt(ConfigurationManager.AppSettings[ResourceStrings.GetString(501772033)]);
            // One timestamp string feeds both the signature and the form field, so the two always
            // carry the same value.
            string timestamp = DateTime.Now.ToString(ResourceStrings.GetString(501772056));
            // The order is key, secret, password label and hash, user name label and value, then
            // timestamp label and value. ToLower applies to the whole joined string, including the
            // inner password hash, before the outer call.
            string signature = EncryptHelper.MD5Encrypt(string.Concat(
                appKey,
                appSecret,
                ResourceStrings.GetString(501772077),
                EncryptHelper.MD5Encrypt(password),
                ResourceStrings.GetString(501772088),
                userName,
                ResourceStrings.GetString(501771976),
                timestamp).ToLower());
            Dictionary<string, string> formData = new Dictionary<string, string>();
            formData.Add(ResourceStrings.GetString(501771992), appKey);
            formData.Add(ResourceStrings.GetString(501772004), signature);
            // The form keys for user name, timestamp and password reuse the labels that were
            // concatenated into the signature.
            formData.Add(ResourceStrings.GetString(501772088), userName);
            formData.Add(ResourceStrings.GetString(501771976), timestamp);
            // The password hash is lowercased here on its own, which matches the lowercased form
            // it had inside the signature string.
            formData.Add(ResourceStrings.GetString(501772077), EncryptHelper.MD5Encrypt(password).ToLower());
            HttpWebResponse response = HttpHelper.PostHttpResponse(loginUrl, null, formData, null, null);
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                string json = await reader.ReadToEndAsync();
                LoginResult loginResult = JsonConvert.DeserializeObject<LoginResult>(json);
                if (loginResult.Success)
                {
                    userId = loginResult.Data.Id;
                }
            }
            return userId;
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static async Task<User> GetUserModel(Guid userId)
        {
            // This stays null when the reply does not report success.
            User user = null;
            string appKey = EncryptHelper.Decrypt(ConfigurationManager.AppSettings[ResourceStrings.GetString(501772133)]);
            string appSecret = EncryptHelper.Decrypt(ConfigurationManager.AppSettings[ResourceStrings.GetString(501772145)]);
            string userModelUrl = EncryptHelper.Decrypt(ConfigurationManager.AppSettings[ResourceStrings.GetString(501772015)]);
            string timestamp = DateTime.Now.ToString(ResourceStrings.GetString(501772056));
            // userId enters the concatenation in its default string form, which matches the
            // userId.ToString() value sent in the form.
            string signature = EncryptHelper.MD5Encrypt(string.Concat(
                appKey,
                appSecret,
                ResourceStrings.GetString(501771913),
                userId,
                ResourceStrings.GetString(501771976),
                timestamp).ToLower());
            Dictionary<string, string> formData = new Dictionary<string, string>();
            formData.Add(ResourceStrings.GetString(501771992), appKey);
            formData.Add(ResourceStrings.GetString(501772004), signature);
            formData.Add(ResourceStrings.GetString(501771976), timestamp);
            formData.Add(ResourceStrings.GetString(501771913), userId.ToString());
            HttpWebResponse response = HttpHelper.PostHttpResponse(userModelUrl, null, formData, null, null);
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                string json = await reader.ReadToEndAsync();
                // The profile reply is read with the same LoginResult shape as the login call, and
                // its Data supplies the id, avatar, name and nick.
                LoginResult loginResult = JsonConvert.DeserializeObject<LoginResult>(json);
                if (loginResult.Success)
                {
                    user = new User
                    {
                        ID = loginResult.Data.Id,
                        HeaderUrl = loginResult.Data.AvatarUrl,
                        UserName = loginResult.Data.Name,
                        UserNick = loginResult.Data.Nick
                    };
                }
            }
            return user;
        }
    }
}
