/*
 * Groups entity-level data: lists of Tool for tools, developers and histories, and a list of
 * Notice. It mirrors DataResult field for field, but it holds Entity types rather than DTOs and
 * uses plural property names. Each setter stores the list reference it is given, and each getter
 * returns null until a list is set.
 */
using System.Collections.Generic;
using BrineNix.ToolBox.Model.Entity;

namespace BrineNix.ToolBox.Model.Data
{
    /// <summary>
    /// 工具包
    /// </summary>
    public class ToolKits
    {
        //工具
        private List<Tool> tools;

        //开发者
        private List<Tool> developers;

        //发布日志
        private List<Tool> histories;

        //公告
        private List<Notice> notices;

        /// <summary>
        /// 工具
        /// </summary>
        public List<Tool> Tools
        {
            get
            {
                return tools;
            }
            set
            {
                this.tools = value;
            }
        }

        /// <summary>
        /// 开发者
        /// </summary>
        public List<Tool> Developers
        {
            get
            {
                return developers;
            }
            set
            {
                this.developers = value;
            }
        }

        /// <summary>
        /// 发布日志
        /// </summary>
        public List<Tool> Histories
        {
            // Histories takes the place of DataResult.Log but still holds Tool entries, not a
            // separate log type.
            get
            {
                return histories;
            }
            set
            {
                this.histories = value;
            }
        }

        /// <summary>
        /// 公告
        /// </summary>
        public List<Notice> Notices
        {
            get
            {
                return notices;
            }
            set
            {
                this.notices = value;
            }
        }
    }
}
