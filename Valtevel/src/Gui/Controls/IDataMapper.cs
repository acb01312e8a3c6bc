/*
 * Contract for a control mapped to a named property of a persistent object. Init takes its owning
 * panel and the object, Apply takes an object, and the control reports its dirty state and a diff
 * text.
 */
using Valtevel.Core;
using Valtevel.Core.Data;
using Valtevel.Core.Net;
using System.Windows.Forms;


namespace Valtevel.Gui.Controls
{
    public interface IDataMapper
    {
        string PropertyName { get; set; }

        string PropertyDescription { get; set; }

        string Name { get; set; }

        bool ReadOnly { get; set; }

        bool IsDirty { get; }

        string DiffString { get; }

        void Init(PanDataPanel owner, IPersistent obj);

        void Apply(IPersistent obj);
    }
}
