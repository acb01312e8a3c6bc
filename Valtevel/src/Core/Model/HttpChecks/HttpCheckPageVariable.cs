/*
 * Pairs a variable name with a Regex string for a page; the page and Name together form the
 * composite key.
 */
using Valtevel.Core.Data;

namespace Valtevel.Core.Model.HttpChecks {
    [DbTable(Name = "HttpCheckPageVariables")]
    public class HttpCheckPageVariable : PersistentObject {
        [DbReference(MyField = "pageId", ToField = "id", IsPrimaryKey = true)]
        public HttpCheckPage Page { get; set; }

        [DbColumn(IsPrimaryKey = true)]
        public string Name { get; set; }

        [DbColumn]
        public string Regex { get; set; }
    }
}
