/*
 * Exposes a DataManager plus PanColumnInfo and default values, each keyed by a string name.
 */
using Valtevel.Gui.Controls;
using System.Collections.Generic;

namespace Valtevel.Core.Data
{
    public interface IEditablePersistentObject
    {
        DataManager StaticDataManager { get; }
        Dictionary<string, PanColumnInfo> StaticColumnMapping { get; }
        Dictionary<string, object> StaticDefaultValue { get; }
    }
}
