/*
 * Entity form of a notice that holds only its name string; NoticeDto carries the same single
 * Ad_Name property.
 */
using System;

namespace BrineNix.ToolBox.Model.Entity
{
    /// <summary>
    /// 公告
    /// </summary>
    public class Notice
    {
        //名称
        private String ad_name;

        /// <summary>
        /// 名称
        /// </summary>
        public String Ad_Name
        {
            get
            {
                return ad_name;
            }
            set
            {
                this.ad_name = value;
            }
        }
    }
}
