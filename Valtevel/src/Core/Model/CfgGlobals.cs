/*
 * A configuration row holding an application port, keyed by a non-generated Id.
 */
using Valtevel.Core.Data;

namespace Valtevel.Core.Model {

  [DbTable(Name = "CfgGlobals")]
  public class CfgGlobals : PersistentObject {

    [DbColumn(IsPrimaryKey = true)]
    public int Id { get; set; }

    [DbColumn]
    public int AppPort { get; set; }
  }
}
