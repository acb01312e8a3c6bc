/*
 * Two property attributes describing a titled view: DbView with an Editable flag, and DbViewList
 * adding options for adding rows, removing rows and a filter.
 */
using System;

namespace Valtevel.Core.Data {
    // not used anymore!
    [AttributeUsage(AttributeTargets.Property)]
    [Obsolete]
    public class DbViewList : DbView {
        /// <summary>
        /// All three list options start as true and can be changed through named arguments.
        /// </summary>
        public DbViewList(string title) : base(title) {
            this.AllowUserToAddRows = true;
            this.AllowUserToRemoveRows = true;
            this.ShowFilter = true;
        }

        public bool AllowUserToAddRows {
            get; set;
        }
        public bool AllowUserToRemoveRows {
            get; set;
        }
        public bool ShowFilter {
            get; set;
        }
    }

    // not used anymore!
    [AttributeUsage(AttributeTargets.Property)]
    [Obsolete]
    public class DbView : Attribute {
        public DbView(string title) {
            Title = title;
        }

        public string Title {
            get; set;
        }

        /// <summary>
        /// Editable defaults to true unless it is set to false.
        /// </summary>
        private bool m_Editable = true;
        public bool Editable {
            get {
                return m_Editable;
            }
            set {
                m_Editable = value;
            }
        }
    }

}
