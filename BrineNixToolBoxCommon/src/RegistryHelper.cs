using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrineNix.ToolBox.Common
{
    public class RegistryHelper
    {
        /// <summary>
        /// 写入当前用户的注册表信息
        /// </summary>
        public static void WriteRegistry(Guid userId, string userName, bool userState, bool automaticState, string pwd = null)
        {
            RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("Software\\AA7799ToolBox");
            registryKey.SetValue("UserId", userId.ToString());
            registryKey.SetValue("UserName", userName);
            registryKey.SetValue("UserState", userState.ToString().ToLower());
            registryKey.SetValue("AutomaticState", automaticState.ToString().ToLower());
            registryKey.SetValue("PWD", pwd ?? string.Empty);
            registryKey.Close();
        }
        /// <summary>
        /// 读取IO中的注册表信息
        /// </summary>
        public static string GetRegistryValue(RegistryType registryType, string registry, string registryKey)
        {
            string value = string.Empty;
            RegistryKey PackageKey;
            if (registryType == RegistryType.CurrentUser)
            {
                PackageKey = Registry.CurrentUser.OpenSubKey(registry);
            }
            else
            {
                PackageKey = Registry.LocalMachine.OpenSubKey(registry);
            }
            if (PackageKey != null)
            {
                value = (string)PackageKey.GetValue(registryKey);
                PackageKey.Close();

            }
            return value;
        }
        /// <summary>
        /// 3DMax路径
        /// </summary>
        public static string[] Get3DMaxDir()
        {
            IList<string> paths = new List<string>();
            for (int i = 0; i < Autodesk.Max.Release.Count(); i++)
            {
                try
                {
                    var element = Autodesk.Max.Release.Element(i);
                    if (element.IsInstalled)
                    {
                        paths.Add(element.InstallPath);
                    }
                }
                catch (Exception ex)
                {
                    continue;
                }
            }
            return paths.ToArray();
        }
    }
}
