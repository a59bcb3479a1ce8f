/*
 * Stores the user's state as string values under a fixed current-user registry subkey, reads one
 * string value back from either hive, and collects the install paths of installed releases listed
 * by Autodesk.Max.Release. Values written by WriteRegistry can be read back with GetRegistryValue,
 * passing RegistryType.CurrentUser and the same subkey path.
 */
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
            // CreateSubKey creates the subkey if it is absent, so repeated calls overwrite the
            // same five values.
            RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("Software\\AA7799ToolBox");
            registryKey.SetValue("UserId", userId.ToString());
            registryKey.SetValue("UserName", userName);
            // Booleans are stored as "true" or "false", which ToBool parses back.
            registryKey.SetValue("UserState", userState.ToString().ToLower());
            registryKey.SetValue("AutomaticState", automaticState.ToString().ToLower());
            // A null password is stored as an empty string, so the value always exists after a
            // write.
            registryKey.SetValue("PWD", pwd ?? string.Empty);
            registryKey.Close();
        }
        /// <summary>
        /// 读取IO中的注册表信息
        /// </summary>
        public static string GetRegistryValue(RegistryType registryType, string registry, string registryKey)
        {
            // The result stays empty when the subkey does not exist, while a missing value name
            // gives null from GetValue.
            string value = string.Empty;
            RegistryKey key;
            if (registryType == RegistryType.CurrentUser)
            {
                key = Registry.CurrentUser.OpenSubKey(registry);
            }
            else
            {
                key = Registry.LocalMachine.OpenSubKey(registry);
            }
            if (key != null)
            {
                // The cast throws if the stored value is not a string, such as a DWORD.
                value = (string)key.GetValue(registryKey);
                key.Close();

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
                // A release that throws while it is being inspected is skipped, and the scan goes
                // on with the next index.
                try
                {
                    var element = Autodesk.Max.Release.Element(i);
                    if (element.IsInstalled)
                    {
                        paths.Add(element.InstallPath);
                    }
                }
                catch (Exception)
                {
                    continue;
                }
            }
            return paths.ToArray();
        }
    }
}
