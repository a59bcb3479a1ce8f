/*
 * Checks sign-in, profile lookup, the tool kit and tool details against the values the local
 * server holds in its data, so each expected value here has to match that data.
 */
using BrineNix.ToolBox.Model.Data;
using BrineNix.ToolBox.Model.Entity;
using BrineNix.ToolBox.Model.Repository;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace BrineNix.ToolBox.Tests
{
    /// <summary>
    /// The jobs that call the web service, answered by the stand-in in stubs/ToolBoxServer from its data.json.
    /// </summary>
    public class WebJobsTests
    {
        /// <summary>
        /// Alice's Id in the server's data, which the sign-in, profile and tool-kit tests rely on.
        /// </summary>
        private static readonly Guid AliceId = new Guid("b2729470-d3d5-4573-b304-c1ca59caf071");

        /// <summary>
        /// A static constructor runs once, before the first test of this class, so the listener is
        /// started only once.
        /// </summary>
        static WebJobsTests()
        {
            ToolBoxServer.Server.Start();
        }

        [Fact]
        public async Task SignsInWithTheRightPasswordOnly()
        {
            Assert.Equal(AliceId, await UserRepository.GetUserId("alice", "alice-secret"));
            // A wrong password gives Guid.Empty rather than an exception.
            Assert.Equal(Guid.Empty, await UserRepository.GetUserId("alice", "bob-secret"));
        }

        [Fact]
        public async Task GetsTheProfileOfAKnownUserOnly()
        {
            User user = await UserRepository.GetUserModel(AliceId);
            Assert.Equal(new object[] { AliceId, "alice", "Alice W.", "http://toolbox.dranonia.example/avatar/alice.png" },
                new object[] { user.ID, user.UserName, user.UserNick, user.HeaderUrl });
            // An id the server doesn't know gives null.
            Assert.Null(await UserRepository.GetUserModel(Guid.NewGuid()));
        }

        [Fact]
        public void GetsTheToolKit()
        {
            ToolKits kits = ToolRepository.GetAllTool(AliceId);
            Assert.Equal(new object[] { 101, 1, "Batch Renamer", "http://toolbox.dranonia.example/ico/1.png", "1.2.0", "Renames the selected objects in one go.", "Scene" },
                LocalJobsTests.Fields(kits.Tools[0]));
            // The order is checked too, so it has to follow the user's list in the data.
            Assert.Equal(new[] { 101, 102 }, kits.Tools.Select(tool => tool.ID));
            Assert.Equal(new[] { 3 }, kits.Developers.Select(tool => tool.TID));
            Assert.Equal(new[] { 301 }, kits.Histories.Select(tool => tool.ID));
            Assert.Equal(new[] { "Scatter Pro 2.0 is out", "Maintenance on Sunday night" }, kits.Notices.Select(notice => notice.Ad_Name));
        }

        [Fact]
        public async Task GetsEveryFieldOfToolDetails()
        {
            ToolDetails details = await ToolRepository.GetToolDetails("2");
            // Assert.Equal compares each pair with Equals, so Star has to be a string and the
            // counts ints for this to pass.
            Assert.Equal(new object[] { 2, "Scatter Pro", "http://toolbox.dranonia.example/ico/2.png", "bob", 0, "Bob Li", new DateTime(2026, 5, 2, 8, 0, 0), "Modeling",
                    "4.8", 64, 3310, "Scatters objects over a surface.", 21, "http://toolbox.dranonia.example/tool/2" },
                new object[] { details.ID, details.Name, details.Ico, details.Username, details.Is_original, details.Author, details.Update_time, details.Category,
                    details.Star, details.Zan, details.Total_using, details.Summary, details.Comment_num, details.J_url });
        }
    }
}
