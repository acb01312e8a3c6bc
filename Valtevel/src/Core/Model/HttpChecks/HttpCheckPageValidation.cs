/*
 * Stores a validation rule for a page as Method and Param strings with an error message; the page
 * and Name together form the key.
 */
using Valtevel.Core.Data;

namespace Valtevel.Core.Model.HttpChecks {
    [DbTable(Name = "HttpCheckPageValidations")]
    public class HttpCheckPageValidation : PersistentObject {
        [DbReference(MyField = "pageId", ToField = "id", IsPrimaryKey = true)]
        public HttpCheckPage Page { get; set; }

        [DbColumn(IsPrimaryKey = true)]
        public string Name { get; set; }

        [DbColumn]
        public string Method { get; set; }

        [DbColumn]
        public string Param { get; set; }

        [DbColumn]
        public string ErrorMsg { get; set; }
    }
}
