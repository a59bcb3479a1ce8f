using Newtonsoft.Json;
using BrineNix.ToolBox.Common;
using BrineNix.ToolBox.Model.Data;
using BrineNix.ToolBox.Model.Entity;
using System;
using System.Collections.Generic;
using System.IO;

namespace BrineNix.ToolBox.Model.Repository
{
    /// <summary>
    /// 服务容器: the tool kit from the web service, and the history saved under the user's application data
    /// </summary>
    public class ServiceHost
    {
        private static readonly string historyFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AA7799ToolBox", "history.json");

        private readonly object[] args;

        private ServiceHost(object[] args)
        {
            this.args = args;
        }

        public static ServiceHost Container(object[] args = null)
        {
            return new ServiceHost(args);
        }

        /// <summary>
        /// ToolKits of the user in args, or the saved List&lt;Tool&gt;
        /// </summary>
        public T Instance<T>()
        {
            if (typeof(T) == typeof(ToolKits))
            {
                DataResult result = JsonConvert.DeserializeObject<DataResult>(RequestDataHelper.RequestData(args[0].ToString()));
                return (T)(object)new ToolKits
                {
                    Tools = result.Tools.MapsToList(),
                    Developers = result.Developer.MapsToList(),
                    Histories = result.Log.MapsToList(),
                    Notices = result.Notice.MapsToList()
                };
            }
            if (!File.Exists(historyFile))
            {
                return (T)(object)new List<Tool>();
            }
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(historyFile));
        }

        /// <summary>
        /// Saves the tools in args as the history
        /// </summary>
        public void Execute()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(historyFile));
            File.WriteAllText(historyFile, JsonConvert.SerializeObject(args[0]));
        }
    }
}
