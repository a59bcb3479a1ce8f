/*
 * Represents a user with a Guid ID, a login name, a nickname and a header image URL. Each property
 * passes straight through to its private field with no validation or formatting.
 */
using System;

namespace BrineNix.ToolBox.Model.Entity
{
    /// <summary>
    /// 用户实体类
    /// </summary>
    public class User
    {
        private Guid id;

        /// <summary>
        /// UserName and UserNick are separate strings; nothing here requires them to differ or to
        /// be set.
        /// </summary>
        private String userName;

        private String userNick;

        private String headerUrl;

        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid ID
        {
            get
            {
                return id;
            }
            set
            {
                this.id = value;
            }
        }

        public String UserName
        {
            get
            {
                return userName;
            }
            set
            {
                this.userName = value;
            }
        }

        /// <summary>
        /// 昵称
        /// </summary>
        public String UserNick
        {
            get
            {
                return userNick;
            }
            set
            {
                this.userNick = value;
            }
        }

        /// <summary>
        /// 头像地址
        /// </summary>
        public String HeaderUrl
        {
            // HeaderUrl is kept as plain text and is never checked to be a valid address.
            get
            {
                return headerUrl;
            }
            set
            {
                this.headerUrl = value;
            }
        }
    }
}
