/*
 * Holds one tool's display data: two integer ids and five strings for name, icon path, summary,
 * version and category. Every property is a direct get/set over its field with no validation, so
 * unset ints read 0 and unset strings read null.
 */
using System;

namespace BrineNix.ToolBox.Model.Data
{
    /// <summary>
    /// 工具传输类
    /// </summary>
    public class ToolDto
    {
        //使用id
        private int usingId;

        //工具id
        private int t_id;

        //名称
        private String name;

        //图标路径
        private String ico;

        //简介
        private String summary;

        //版本号
        private String version;

        //分类
        private String category;

        /// <summary>
        /// 使用id
        /// </summary>
        public int UsingId
        {
            // The Tool class in the Entity namespace has ID and TID, while this class pairs TId
            // with UsingId and has no ID.
            get {return usingId;}
            set {this.usingId = value;}
        }

        /// <summary>
        /// 工具Id
        /// </summary>
        public int TId
        {
            get { return t_id; }
            set { this.t_id = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public String Name
        {
            get { return name; }
            set { this.name = value; }
        }

        /// <summary>
        /// 图标路径
        /// </summary>
        public String Ico
        {
            // The icon path is stored as given; nothing here resolves or checks it.
            get { return ico; }
            set { this.ico = value; }
        }

        /// <summary>
        /// 简介
        /// </summary>
        public String Summary
        {
            get { return summary; }
            set { this.summary = value; }
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public String Version
        {
            get { return version; }
            set { this.version = value; }
        }

        /// <summary>
        /// 分类
        /// </summary>
        public String Category
        {
            get { return category; }
            set { this.category = value; }
        }
    }
}
