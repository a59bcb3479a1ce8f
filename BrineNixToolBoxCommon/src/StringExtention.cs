/*
 * Converts strings to bool or int without throwing: failed parses, including null input, give
 * false or 0, so "abc" gives 0 and "TRUE" gives true.
 */
namespace BrineNix.ToolBox.Common
{
    public static class StringExtention
    {
        public static bool ToBool(this string input)
        {
            bool result;
            bool.TryParse(input, out result);
            return result;
        }

        public static int ToInt(this string input)
        {
            int result;
            int.TryParse(input, out result);
            return result;
        }
    }
}
