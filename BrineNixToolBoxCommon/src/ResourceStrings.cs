namespace BrineNix.ToolBox.Common
{
    public static class ResourceStrings
    {
        /// <summary>
        /// Stands for the strings that the code hides: it decodes nothing and returns the id's decimal text.
        /// </summary>
        public static string GetString(int id)
        {
            return id.ToString();
        }
    }
}
