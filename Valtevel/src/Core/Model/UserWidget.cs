/*
 * Places one widget for one user. It stores whether the widget is active, its position, its width
 * and height, and whether a flow break applies there.
 */
using Valtevel.Core.Data;

namespace Valtevel.Core.Model {

  [DbTable(Name = "UserWidgets")]
  public class UserWidget : PersistentObject {

    [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
    public long Id { get; set; }

    [DbReference(MyField = "userId", ToField = "id")]
    public User User { get; set; }

    [DbReference(MyField = "widgetId", ToField = "id")]
    public Widget Widget { get; set; }

    [DbColumn]
    public bool IsActive { get; set; }

    /// <summary>
    /// The ordering meaning of Position is left to the code that lays out widgets.
    /// </summary>
    [DbColumn]
    public int Position { get; set; }

    [DbColumn]
    public int Width { get; set; }

    [DbColumn]
    public int Height { get; set; }

    [DbColumn]
    public bool IsFlowBreak { get; set; }

  }

}
