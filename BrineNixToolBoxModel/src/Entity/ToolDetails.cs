/*
 * Holds the full detail record of one tool: ids, names, author, update time, rating, counters,
 * summary and a URL. Every property directly reads or writes its private field with no validation.
 * Values left unset keep the language defaults: 0 for the ints, null for the strings and
 * DateTime.MinValue for the update time.
 */
using System;

namespace BrineNix.ToolBox.Model.Entity
{
    /// <summary>
    /// The properties use underscore names that differ from the other model classes.
    /// </summary>
    public class ToolDetails
    {
        private int id;
        private String name;
        private String ico;
        private String userName;
        /// <summary>
        /// Is_original is an int rather than a bool, so any integer is accepted, and what each
        /// value means is left to the callers.
        /// </summary>
        private int is_original;
        private String author;
        /// <summary>
        /// A plain DateTime with no time zone handling here; its Kind is whatever the assigned
        /// value carries.
        /// </summary>
        private DateTime update_time;
        private String category;
        /// <summary>
        /// Star is kept as a string, not a number, so no range or format is enforced.
        /// </summary>
        private String star;
        /// <summary>
        /// Zan, Total_using and Comment_num are plain ints with no lower bound, so negative counts
        /// are stored as given.
        /// </summary>
        private int zan;
        private int total_using;
        private String summary;
        private int comment_num;
        private String j_url;

        /// <summary>
        /// This ID has no TID companion, unlike Tool.
        /// </summary>
        public int ID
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

        public String Name
        {
            get
            {
                return name;
            }
            set
            {
                this.name = value;
            }
        }

        public String Ico
        {
            get
            {
                return ico;
            }
            set
            {
                this.ico = value;
            }
        }

        /// <summary>
        /// Username differs in casing both from its backing field userName and from User.UserName.
        /// </summary>
        public String Username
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

        public int Is_original
        {
            get
            {
                return is_original;
            }
            set
            {
                this.is_original = value;
            }
        }

        public String Author
        {
            get
            {
                return author;
            }
            set
            {
                this.author = value;
            }
        }

        public DateTime Update_time
        {
            get
            {
                return update_time;
            }
            set
            {
                this.update_time = value;
            }
        }

        public String Category
        {
            get
            {
                return category;
            }
            set
            {
                this.category = value;
            }
        }

        public String Star
        {
            get
            {
                return star;
            }
            set
            {
                this.star = value;
            }
        }

        public int Zan
        {
            get
            {
                return zan;
            }
            set
            {
                this.zan = value;
            }
        }

        public int Total_using
        {
            get
            {
                return total_using;
            }
            set
            {
                this.total_using = value;
            }
        }

        public String Summary
        {
            get
            {
                return summary;
            }
            set
            {
                this.summary = value;
            }
        }

        public int Comment_num
        {
            get
            {
                return comment_num;
            }
            set
            {
                this.comment_num = value;
            }
        }

        /// <summary>
        /// J_url is stored as a raw string; nothing here parses it or checks it as a URL.
        /// </summary>
        public String J_url
        {
            get
            {
                return j_url;
            }
            set
            {
                this.j_url = value;
            }
        }
    }
}
