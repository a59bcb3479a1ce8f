/*
 * Holds a sign-in outcome and, when it succeeds, the user's data.
 */
namespace BrineNix.ToolBox.Common
{
    public class LoginResult
    {
        public bool Success { get; set; }

        public UserInfo Data { get; set; }
    }
}
