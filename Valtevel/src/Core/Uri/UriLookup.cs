using Valtevel.Core.Data;
using Valtevel.Core.Model;
using System;

namespace Valtevel.Core.Uri
{
    [DbTable(Name = "ToDo")]
    public class UriLookup : PersistentObject
    {
        [DbPrimaryKey]
        public int Id { get; set; }
    }
}
