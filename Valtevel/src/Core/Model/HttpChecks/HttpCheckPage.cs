/*
 * Stores one page of an HTTP check: a URL, a wait time and an IsOkay flag. It owns lists of
 * validations, parameters and variables, each linked back by pageId. SuccessPage and ErrorPage
 * point to further pages of the same type, so pages link into a chain or graph that branches on
 * the result.
 */
using Valtevel.Core.Data;
using System.Collections.Generic;

namespace Valtevel.Core.Model.HttpChecks {
    [DbTable(Name = "HttpCheckPages")]
    public class HttpCheckPage : PersistentObject {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public string Url { get; set; }

        [DbColumn]
        public int WaitTime { get; set; }

        [DbColumn]
        public bool IsOkay { get; set; }

        [DbList(MyField = "id", ToField = "pageId")]
        public List<HttpCheckPageValidation> Validations { get; set; }

        [DbList(MyField = "id", ToField = "pageId")]
        public List<HttpCheckPageParam> Params { get; set; }

        [DbList(MyField = "id", ToField = "pageId")]
        public List<HttpCheckPageVariable> Variables { get; set; }

        [DbReference(MyField = "successPageId", ToField = "id")]
        public HttpCheckPage SuccessPage { get; set; }

        [DbReference(MyField = "errorPageId", ToField = "id")]
        public HttpCheckPage ErrorPage { get; set; }
    }
}
