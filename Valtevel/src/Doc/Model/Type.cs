/*
 * Row of the Types table with an id and a name. The static properties call Get on the DOC data
 * manager with ids 1 to 4 on every access; ids 1, 2 and 4 match the typeId filters on Assembly,
 * Class and Property.
 */
using Valtevel.Core.Data;

namespace Valtevel.Doc.Model {
    [DbTable(Name = "Types")]
    public class Type : PersistentObject {
        // Static

        public static Type Assembly {
            get {
                return DataManager.GetInstance("DOC").Get<Type>(1);
            }
        }
        public static Type Class {
            get {
                return DataManager.GetInstance("DOC").Get<Type>(2);
            }
        }
        public static Type Method {
            get {
                return DataManager.GetInstance("DOC").Get<Type>(3);
            }
        }
        public static Type Property {
            get {
                return DataManager.GetInstance("DOC").Get<Type>(4);
            }
        }

        // Properties
            
        [DbPrimaryKey] 
        public int Id { get; set; }
        [DbColumn] 
        public string Name { get; set; }
    }
}
