/*
 * Holds a user's identifier, avatar address, name and nickname as plain settable properties.
 */
using System;

namespace BrineNix.ToolBox.Common
{
    public class UserInfo
    {
        public Guid Id { get; set; }

        /// <summary>
        /// 头像地址
        /// </summary>
        public string AvatarUrl { get; set; }

        public string Name { get; set; }

        public string Nick { get; set; }
    }
}
