using BrineNix.ToolBox.Common;
using BrineNix.ToolBox.Model.Entity;
using BrineNix.ToolBox.Model.Repository;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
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
            Assert.False("yes".ToBool());
            Assert.Equal(0, "twelve".ToInt());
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
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(new object[] { tools[i].ID, tools[i].TID, tools[i].ToolName, tools[i].ToolIco, tools[i].ToolVersion, tools[i].ToolIntro, tools[i].ToolCategory },
                    new object[] { loaded[i].ID, loaded[i].TID, loaded[i].ToolName, loaded[i].ToolIco, loaded[i].ToolVersion, loaded[i].ToolIntro, loaded[i].ToolCategory });
            }
        }

        [Fact]
        public void Finds3DMaxFoldersOfInstalledReleasesOnly()
        {
            string installed = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            using (RegistryKey releases = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Autodesk\\3dsMax"))
            {
                releases.CreateSubKey("TestInstalled").SetValue("Installdir", installed);
                releases.CreateSubKey("TestMissing").SetValue("Installdir", Path.Combine(installed, "missing"));
                try
                {
                    Assert.Equal(new[] { installed }, RegistryHelper.Get3DMaxDir());
                }
                finally
                {
                    releases.DeleteSubKey("TestInstalled");
                    releases.DeleteSubKey("TestMissing");
                    Directory.Delete(installed);
                }
            }
        }
    }
}
