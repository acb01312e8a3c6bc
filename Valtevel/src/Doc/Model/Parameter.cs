/*
 * Row of the Parameters table that names and describes one parameter and links to its Method;
 * Member.Parameters collects these by methodId.
 */
using Valtevel.Core.Data;

namespace Valtevel.Doc.Model {
    [DbTable(Name = "Parameters")]
    public class Parameter : PersistentObject {
        // Properties

        [DbPrimaryKey] 
        public int Id { get; set; }
        [DbColumn] 
        public string Name { get; set; }
        [DbColumn] 
        public string Description { get; set; }
        [DbReference] 
        public Method Method { get; set; }
    }
}
