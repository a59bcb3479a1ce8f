/*
 * Static repository methods fetch tool data. GetAllTool, LoadHistory and SaveHistory pass their
 * arguments to ServiceHost.Container as an object array. The first two then request an instance of
 * the needed type, and SaveHistory calls Execute. What they return therefore depends on what that
 * container resolves. GetToolDetails instead reads an API address from app settings, posts the
 * tool id as form data, and deserializes the UTF-8 JSON reply into ToolDetails.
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
    /// 工具仓储
    /// </summary>
    public class ToolRepository
    {
        /// <summary>
        /// 获取所有工具
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public static ToolKits GetAllTool(Guid UserID)
        {
            // The user id is the only element of the argument array given to the container.
            return ServiceHost.Container(new object[] { UserID }).Instance<ToolKits>();
        }

        /// <summary>
        /// 读取历史记录
        /// </summary>
        /// <returns></returns>
        public static List<Tool> LoadHistory()
        {
            // No arguments are passed here, unlike GetAllTool and SaveHistory.
            return ServiceHost.Container().Instance<List<Tool>>();
        }

        /// <summary>
        /// 保存历史记录
        /// </summary>
        /// <param name="tools"></param>
        public static void SaveHistory(List<Tool> tools)
        {
            ServiceHost.Container(new object[] { tools }).Execute();
        }

        /// <summary>
        /// 工具详细
        /// </summary>
        /// <param name="toolId"></param>
        /// <returns></returns>
        public static async Task<ToolDetails> GetToolDetails(string toolId)
        {
            // The settings key comes from ResourceStrings, and the stored value passes through
            // EncryptHelper.Decrypt before it is used as the URL.
            string apiUrl = EncryptHelper.Decrypt(ConfigurationManager.AppSettings[ResourceStrings.GetString(501772262)]);
            Dictionary<string, string> formData = new Dictionary<string, string>();
            formData.Add(ResourceStrings.GetString(501772162), toolId);
            // Only the URL and form data are supplied, and the other arguments are null.
            HttpWebResponse response = HttpHelper.PostHttpResponse(apiUrl, null, formData, null, null);
            ToolDetails details = new ToolDetails();
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                string json = await reader.ReadToEndAsync();
                ToolDetails parsed = JsonConvert.DeserializeObject<ToolDetails>(json);
                // Each field is copied from the parsed object onto a new ToolDetails, so the
                // caller receives a separate instance from the deserialized one.
                details.ID = parsed.ID;
                details.Name = parsed.Name;
                details.Username = parsed.Username;
                details.Ico = parsed.Ico;
                details.Is_original = parsed.Is_original;
                details.Author = parsed.Author;
                details.Update_time = parsed.Update_time;
                details.Category = parsed.Category;
                details.Star = parsed.Star;
                details.Zan = parsed.Zan;
                details.Total_using = parsed.Total_using;
                details.Summary = parsed.Summary;
                details.Comment_num = parsed.Comment_num;
                details.J_url = parsed.J_url;
            }
            return details;
        }
    }
}
