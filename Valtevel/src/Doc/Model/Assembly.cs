/*
 * Member stored in the Members table, limited to rows with typeId 1.
 */
using Valtevel.Core.Data;

namespace Valtevel.Doc.Model {
    [DbTable(Name = "Members", Filter = "typeId = 1")]
    public class Assembly : Member {
        public Assembly() {
        }
    }
}
