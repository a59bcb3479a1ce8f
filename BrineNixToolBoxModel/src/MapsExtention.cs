/*
 * Extension methods convert ToolDto and NoticeDto objects, singly or as lists, into Tool and
 * Notice entities. Each list method walks its input in order and calls the matching single-item
 * MapsTo on every element, so the output has the same length and order as the input. Neither level
 * returns null. A null or empty list gives an empty list, and a null item gives a default entity
 * with no fields copied.
 */
using BrineNix.ToolBox.Model.Data;
using BrineNix.ToolBox.Model.Entity;
using System.Collections.Generic;

namespace BrineNix.ToolBox.Model
{
    public static class MapsExtention
    {
        /// <summary>
        /// 集合转换
        /// </summary>
        /// <param name="toolDtos"></param>
        /// <returns></returns>
        public static List<Tool> MapsToList(this List<ToolDto> toolDtos)
        {
            List<Tool> tools = new List<Tool>();
            // The Count check only skips the loop, so null and empty input both return the same
            // kind of new empty list.
            if (toolDtos != null && toolDtos.Count > 0)
            {
                foreach (ToolDto item in toolDtos)
                {
                    tools.Add(item.MapsTo());
                }
            }
            return tools;
        }

        /// <summary>
        /// 单个工具转换
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static Tool MapsTo(this ToolDto dto)
        {
            Tool tool = new Tool();
            if (dto != null)
            {
                // The dto's UsingId, not its TId, becomes the Tool's ID. TId is kept separately in
                // TID.
                tool.ID = dto.UsingId;
                tool.TID = dto.TId;
                tool.ToolName = dto.Name;
                tool.ToolIco = dto.Ico;
                tool.ToolIntro = dto.Summary;
                tool.ToolVersion = dto.Version;
                tool.ToolCategory = dto.Category;
            }
            return tool;
        }

        /// <summary>
        /// 集合转换
        /// </summary>
        /// <param name="noticeDtos"></param>
        /// <returns></returns>
        public static List<Notice> MapsToList(this List<NoticeDto> noticeDtos)
        {
            List<Notice> notices = new List<Notice>();
            if (noticeDtos != null && noticeDtos.Count > 0)
            {
                foreach (NoticeDto item in noticeDtos)
                {
                    notices.Add(item.MapsTo());
                }
            }
            return notices;
        }

        /// <summary>
        /// 单个公告转换
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static Notice MapsTo(this NoticeDto dto)
        {
            Notice notice = new Notice();
            if (dto != null)
            {
                // Only Ad_Name is copied, and every other Notice field keeps its default value.
                notice.Ad_Name = dto.Ad_Name;
            }
            return notice;
        }
    }
}
