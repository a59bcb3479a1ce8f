/*
 * Tests the jobs that stay on this machine: remembering the user in the current user's registry,
 * the string conversions ToBool and ToInt, saving and reloading the tool history, and finding 3ds
 * Max folders from the machine registry.
 */
using BrineNix.ToolBox.Common;
using BrineNix.ToolBox.Model.Entity;
using BrineNix.ToolBox.Model.Repository;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace BrineNix.ToolBox.Tests
{
    public class LocalJobsTests
    {
        [Fact]
        public void RemembersTheUserInTheRegistry()
        {
            Guid userId = Guid.NewGuid();
            RegistryHelper.WriteRegistry(userId, "alice", true, false);

            Func<string, string> read = name => RegistryHelper.GetRegistryValue(RegistryType.CurrentUser, "Software\\AA7799ToolBox", name);
            Assert.Equal(userId.ToString(), read("UserId"));
            Assert.Equal("alice", read("UserName"));
            Assert.True(read("UserState").ToBool());
            Assert.False(read("AutomaticState").ToBool());
            // Text that ToBool doesn't take as true gives false, and text that isn't a number
            // gives 0 from ToInt.
            Assert.False("yes".ToBool());
            Assert.Equal(0, "twelve".ToInt());

            // Reading from a machine key that doesn't exist must not create it, which the null
            // check below proves.
            string machineKey = "SOFTWARE\\" + Guid.NewGuid();
            RegistryHelper.GetRegistryValue(RegistryType.LocalMachine, machineKey, "UserId");
            Assert.Null(Registry.LocalMachine.OpenSubKey(machineKey));
        }

        [Fact]
        public void SavesAndLoadsTheHistory()
        {
            List<Tool> tools = new List<Tool>
            {
                new Tool { ID = 11, TID = 1, ToolName = "Renamer", ToolIco = "r.png", ToolVersion = "1.2", ToolIntro = "Renames", ToolCategory = "Files" },
                new Tool { ID = 12, TID = 2, ToolName = "Scatter", ToolIco = "s.png", ToolVersion = "3.0", ToolIntro = "Scatters", ToolCategory = "Models" }
            };
            ToolRepository.SaveHistory(tools);

            List<Tool> loaded = ToolRepository.LoadHistory();
            Assert.Equal(2, loaded.Count);
            // Tools are compared field by field, so the result doesn't depend on how Tool defines
            // equality.
            Assert.Equal(tools.Select(Fields), loaded.Select(Fields));
        }

        /// <summary>
        /// Shared with WebJobsTests; the order is ID, TID, name, icon, version, intro, category.
        /// </summary>
        internal static object[] Fields(Tool tool)
        {
            return new object[] { tool.ID, tool.TID, tool.ToolName, tool.ToolIco, tool.ToolVersion, tool.ToolIntro, tool.ToolCategory };
        }

        [Fact]
        public void Finds3DMaxFoldersOfInstalledReleasesOnly()
        {
            string installed = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // Writing under LocalMachine needs administrator rights.
            using (RegistryKey releases = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Autodesk\\3dsMax"))
            {
                releases.CreateSubKey("TestInstalled").SetValue("Installdir", installed);
                // This release points at a folder that doesn't exist and must be left out.
                releases.CreateSubKey("TestMissing").SetValue("Installdir", Path.Combine(installed, "missing"));
                try
                {
                    // Exactly one folder is expected, so this holds only where no other release
                    // under this key has an existing folder.
                    Assert.Equal(new[] { installed }, RegistryHelper.Get3DMaxDir());
                }
                finally
                {
                    // Runs even when the assertion fails, removing both test releases and the
                    // folder.
                    releases.DeleteSubKey("TestInstalled");
                    releases.DeleteSubKey("TestMissing");
                    Directory.Delete(installed);
                }
            }
        }
    }
}
