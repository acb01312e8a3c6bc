/*
 * Member stored in the Members table, limited to rows with typeId 2.
 */
using Valtevel.Core.Data;

namespace Valtevel.Doc.Model {
    [DbTable(Name = "Members", Filter = "typeId = 2")]
    public class Class : Member {
        public Class() {
        }
    }
}
