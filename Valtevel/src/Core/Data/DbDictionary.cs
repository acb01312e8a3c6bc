/*
 * Property attribute extending DbList with a GroupBy name; marked obsolete.
 */
using System;

namespace Valtevel.Core.Data {
    [AttributeUsage(AttributeTargets.Property)]
    [Obsolete("Not used!")]
    public class DbDictionary : DbList {
        public string GroupBy { get; set; }
    }
}
