/*
 * Signs in with the two command-line arguments, then runs the jobs in turn and prints each result:
 * the profile, the user remembered in the registry and read back, the tool kit, the history saved
 * and reloaded, the details of each distinct tool, and the 3ds Max folders.
 */
using BrineNix.ToolBox.Common;
using BrineNix.ToolBox.Model.Data;
using BrineNix.ToolBox.Model.Entity;
using BrineNix.ToolBox.Model.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BrineNix.ToolBox.Example
{
    /// <summary>
    /// Drives the libraries: BrineNixToolBoxExample.exe &lt;user name&gt; &lt;password&gt;
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            // With fewer than two arguments this throws IndexOutOfRangeException.
            Guid userId = await UserRepository.GetUserId(args[0], args[1]);
            // Guid.Empty marks a refused sign-in, and the process then exits with 1 and skips the
            // rest.
            if (userId == Guid.Empty)
            {
                Console.WriteLine("Sign-in refused.");
                return 1;
            }
            User user = await UserRepository.GetUserModel(userId);
            Console.WriteLine("Signed in: {0} ({1}), nick {2}, avatar {3}", user.UserName, user.ID, user.UserNick, user.HeaderUrl);

            // The two flags are read back below as UserState and AutomaticState, here true and
            // false.
            RegistryHelper.WriteRegistry(userId, user.UserName, true, false);
            Func<string, string> remembered = name => RegistryHelper.GetRegistryValue(RegistryType.CurrentUser, "Software\\AA7799ToolBox", name);
            // Registry values come back as strings, so ToBool turns the stored flags into
            // booleans.
            Console.WriteLine("Remembered: {0} {1}, signed in {2}, automatic {3}",
                remembered("UserName"), remembered("UserId"), remembered("UserState").ToBool(), remembered("AutomaticState").ToBool());

            ToolKits kits = ToolRepository.GetAllTool(userId);
            Print("Tools", kits.Tools);
            Print("Developers", kits.Developers);
            Print("Histories", kits.Histories);
            Console.WriteLine("Notices: {0}", string.Join("; ", kits.Notices.Select(notice => notice.Ad_Name)));

            ToolRepository.SaveHistory(kits.Tools);
            Print("History loaded back", ToolRepository.LoadHistory());

            // Tool ids from all three lists are merged and de-duplicated, so ids listed as 1, 2,
            // 3, 1 mean three detail requests, not four.
            foreach (int toolId in kits.Tools.Concat(kits.Developers).Concat(kits.Histories).Select(tool => tool.TID).Distinct())
            {
                ToolDetails details = await ToolRepository.GetToolDetails(toolId.ToString());
                Console.WriteLine("Details of {0}: {1} by {2} ({3}, original {4}), {5}, updated {6:yyyy-MM-dd}, star {7}, zan {8}, used {9}, comments {10}, {11}, {12}, {13}",
                    details.ID, details.Name, details.Author, details.Username, details.Is_original, details.Category, details.Update_time,
                    details.Star, details.Zan, details.Total_using, details.Comment_num, details.Summary, details.Ico, details.J_url);
            }

            Console.WriteLine("3ds Max folders: {0}", string.Join(", ", RegistryHelper.Get3DMaxDir()));
            return 0;
        }

        /// <summary>
        /// Prints the title, then one indented line for each tool with all its fields.
        /// </summary>
        private static void Print(string title, List<Tool> tools)
        {
            Console.WriteLine("{0}:", title);
            foreach (Tool tool in tools)
            {
                Console.WriteLine("  {0} (tool {1}) {2} {3} [{4}] {5} {6}", tool.ID, tool.TID, tool.ToolName, tool.ToolVersion, tool.ToolCategory, tool.ToolIntro, tool.ToolIco);
            }
        }
    }
}
