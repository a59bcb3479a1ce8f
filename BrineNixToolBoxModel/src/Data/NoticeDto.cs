/*
 * Carries a single notice name as a string, held in one field behind a plain get/set property with
 * no checks.
 */
using System;

namespace BrineNix.ToolBox.Model.Data
{
    /// <summary>
    /// 公告传输类
    /// </summary>
    public class NoticeDto
    {
        //名称
        private String ad_name;

        public string Ad_Name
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
