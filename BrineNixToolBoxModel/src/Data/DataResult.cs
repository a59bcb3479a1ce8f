/*
 * Bundles lists of tool, developer and log entries, all typed as ToolDto, with a list of NoticeDto
 * notices, so they can be carried as one object. Each property reads or replaces its backing field
 * directly, with no copying or checks. On a fresh instance every list is null until a caller
 * assigns one.
 */
using System.Collections.Generic;
using BrineNix.ToolBox.Model.Entity;

namespace BrineNix.ToolBox.Model.Data
{
    /// <summary>
    /// 数据结果集
    /// </summary>
    public class DataResult
    {
        //工具
        private List<ToolDto> tools;

        //开发者
        private List<ToolDto> developer;

        //用户发布日志
        private List<ToolDto> log;

        //最新公告
        private List<NoticeDto> notice;

        /// <summary>
        /// 工具
        /// </summary>
        public List<ToolDto> Tools
        {
            // The getter returns the stored list reference itself, so changes made to the list
            // through it are seen by every holder of this DataResult.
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
        public List<ToolDto> Developer
        {
            get
            {
                return developer;
            }
            set
            {
                this.developer = value;
            }
        }

        /// <summary>
        /// 用户发布日志
        /// </summary>
        public List<ToolDto> Log
        {
            get
            {
                return log;
            }
            set
            {
                this.log = value;
            }
        }

        /// <summary>
        /// 最新公告
        /// </summary>
        public List<NoticeDto> Notice
        {
            get
            {
                return notice;
            }
            set
            {
                this.notice = value;
            }
        }
    }
}
