/*
 * A persistent object whose Save and Delete do nothing; each new instance takes its Id from a
 * shared counter that rises by one.
 */
namespace Valtevel.Core.Data {
  [DbTable(Name = "_DummyObject_")]
  public class DummyPersistentObject : PersistentObject {
    private static int Counter = 0;

    public override void Save(int depth = 0) {
      // nothing to do
    }

    public override void Delete() {
      // nothing to do
    }

    [DbPrimaryKey]
    public int Id { get; set; } = Counter++;
  }
}
