/*
 * Tracks nested revision transactions as a stack linked through Parent. Begin saves a new record
 * whose parent is the current one and makes it current. End makes the parent current again, so
 * Begin and End calls must be paired.
 */
using Valtevel.Core.Data;
using Valtevel.Tools;
using System;
using System.Collections.Generic;

namespace Valtevel.Core.Model {
  [DbTable(Name = "RevisionTransactions")]
  public class RevisionTransaction : PersistentObject {
    public static RevisionTransaction Instance { get; private set; } = null;

    /// <summary>
    /// Begin("a") then Begin("b") gives b.Parent = a. End then makes a current again.
    /// </summary>
    public static void Begin(string remark) {
      var lastInstance = Instance;
      Instance = Globals.DataManager.Create<RevisionTransaction>();
      Instance.Parent = lastInstance;
      Instance.User = Globals.User;
      Instance.RevisionDate = DateTime.Now;
      Instance.Remark = remark;
      Instance.Save();
    }

    public static void End() {
      // With no open transaction, Instance stays null.
      Instance = Instance?.Parent;
    }



    [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
    public int Id { get; set; }

    [DbReference]
    public RevisionTransaction Parent { get; set; }
    
    [DbReference(MyField = "userId", ToField = "id")]
    public User User { get; set; }

    [DbList(MyField = "id", ToField = "transactionId", AutoResolve = false)]
    private List<RevisionObj> _RevisionObjects { get; set; }
    /// <summary>
    /// The list is not resolved automatically and is obtained through GetList by field name.
    /// </summary>
    public List<RevisionObj> RevisionObjects => GetList("_RevisionObjects", _RevisionObjects);

    [DbColumn]
    public DateTime RevisionDate { get; set; }

    [DbColumn]
    public string Remark { get; set; }
    

    [DbList(MyField = "id", ToField = "parentId", AutoResolve = false)]
    private List<RevisionTransaction> _Children { get; set; }
    public List<RevisionTransaction> Children => GetList("_Children", _Children);

    /// <summary>
    /// Id 42 yields "1000042".
    /// </summary>
    public string Ident => (1000000 + Id).ToString();
  }
}
