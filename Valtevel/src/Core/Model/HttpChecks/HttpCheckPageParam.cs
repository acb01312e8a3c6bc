/*
 * Holds one named value for a page; the page reference and Name together form the key, so a name
 * is unique per page.
 */
using Valtevel.Core.Data;

namespace Valtevel.Core.Model.HttpChecks {
    [DbTable(Name = "HttpCheckPageParams")]
    public class HttpCheckPageParam : PersistentObject {
        [DbReference(MyField = "pageId", ToField = "id", IsPrimaryKey = true)]
        public HttpCheckPage Page { get; set; }

        [DbColumn(IsPrimaryKey = true)]
        public string Name { get; set; }

        [DbColumn]
        public string Value { get; set; }
    }
}
