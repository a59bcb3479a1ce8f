/*
 * Represents one tool record with an integer ID, an integer TID and five strings for name, icon,
 * version, intro and category. Each property wraps its private field directly, with no checks or
 * conversion, so unset ints read 0 and unset strings read null. ToolKits groups lists of this
 * class.
 */
using System;

namespace BrineNix.ToolBox.Model.Entity
{
    /// <summary>
    /// 工具表对应的实体类
    /// </summary>
    public class Tool
    {
        //工具Id
        private int id;

        //关联ID
        private int t_id;

        //工具名称
        private String toolName;

        //工具图标
        private String toolIco;

        //工具版本
        private String toolVersion;

        //工具简介
        private String toolIntro;

        //工具分类
        private String toolCategory;

        /// <summary>
        /// 工具Id
        /// </summary>
        public int ID
        {
            // ID is this tool's own id and TID is a separate integer; nothing here links the two
            // or checks them against each other.
            get
            {
                return id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// 关联Id
        /// </summary>
        public int TID
        {
            // TID and ToolDto.TId share the backing field name t_id but differ in the casing of
            // the property name.
            get { return t_id; }
            set { this.t_id = value; }
        }

        /// <summary>
        /// 工具名称
        /// </summary>
        public String ToolName
        {
            get
            {
                return toolName;
            }
            set
            {
                this.toolName = value;
            }
        }

        /// <summary>
        /// 工具图标
        /// </summary>
        public String ToolIco
        {
            get
            {
                return toolIco;
            }
            set
            {
                this.toolIco = value;
            }
        }

        /// <summary>
        /// 工具版本
        /// </summary>
        public String ToolVersion
        {
            get
            {
                return toolVersion;
            }
            set
            {
                this.toolVersion = value;
            }
        }

        /// <summary>
        /// 工具简介
        /// </summary>
        public String ToolIntro
        {
            // Tool uses the Tool prefix and the name Intro, where ToolDto uses plain names and
            // Summary, so any copy between the two classes must map each name by hand.
            get
            {
                return toolIntro;
            }
            set
            {
                this.toolIntro = value;
            }
        }

        /// <summary>
        /// 工具分类
        /// </summary>
        public String ToolCategory
        {
            get
            {
                return toolCategory;
            }
            set
            {
                this.toolCategory = value;
            }
        }
    }
}
