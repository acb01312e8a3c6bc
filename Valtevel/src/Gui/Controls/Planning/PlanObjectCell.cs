/*
 * Grid text cell that keeps a reference to its plan object and displays that object's Name.
 */
using System.Windows.Forms;

namespace Valtevel.Gui.Controls.Planning
{
    public class PlanObjectCell : DataGridViewTextBoxCell
    {
        public IPlanObject PlanObject { get; set; }

        public PlanObjectCell(IPlanObject planObject)
        {
            PlanObject = planObject;
            Value = planObject.Name;
        }
    }
}
