/*
 * Stores one named value of a service in three private columns. The public wrappers save the
 * record on every assignment. BoolValue shares the integer column with IntValue.
 */
using Valtevel.Core.Data;
using System;

namespace Valtevel.Core.Model {

  [DbTable(Name = "ApplicationServiceVars")]
  public class ApplicationServiceVar : PersistentObject {

    [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
    public int Id { get; set; }

    [DbReference(MyField = "serviceId", ToField = "id")]
    public ApplicationService ApplicationService { get; set; }

    [DbColumn]
    public string Shortname { get; set; }

    [DbColumn]
    private string StrValue { get; set; }

    [DbColumn]
    private int? IntVar { get; set; }


    [DbColumn]
    private DateTime? DateVar { get; set; }

    public string StringValue {
      get => StrValue;
      set {
        StrValue = value;
        Save();
      }
    }

    public int? IntValue {
      get => IntVar;
      set {
        IntVar = value;
        Save();
      }
    }

    public bool? BoolValue {
      // IntVar 1 reads as true, any other number (such as 2) as false, and null as null.
      get => IntVar.HasValue ? (bool?)(IntVar == 1) : default;
      set {
        // True is stored as 1, false as 0, and null as null.
        IntVar = value.HasValue ? (value.Value ? 1 : 0) : new int?();
        Save();
      }
    }

    public DateTime? DateValue {
      get => DateVar;
      set {
        DateVar = value;
        Save();
      }
    }
  }
}
