/*
 * Member stored in the Members table, limited to rows with typeId 4.
 */
using Valtevel.Core.Data;

namespace Valtevel.Doc.Model {
    [DbTable(Name = "Members", Filter = "typeId = 4")]
    public class Property : Member {
        public Property() {
        }
    }
}
