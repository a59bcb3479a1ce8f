/*
 * Holds a success flag and an accompanying message text.
 */
namespace BrineNix.ToolBox.Common
{
    public class ToolResult
    {
        public bool status { get; set; }

        public string info { get; set; }
    }
}
