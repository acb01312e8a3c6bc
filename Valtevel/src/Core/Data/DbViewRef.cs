/*
 * Property attribute extending DbView with the member to display and a filter string for the
 * referenced view.
 */
using System;

namespace Valtevel.Core.Data {
    [AttributeUsage(AttributeTargets.Property)]
    public class DbViewRef : DbView {
        public string DisplayMember { get; set; }
        public string Filter { get; set; }

        public DbViewRef(string title, string displayMember) : base(title) {
            DisplayMember = displayMember;
            // Starts empty rather than null when no filter is given.
            Filter = "";
        }

        public DbViewRef(string title, string displayMember, string filter) : base(title) {
            DisplayMember = displayMember;
            Filter = filter;
        }
    }
}
