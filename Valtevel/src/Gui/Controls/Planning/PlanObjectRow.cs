/*
 * Grid row that keeps a reference to the plan object it stands for.
 */
using System.Windows.Forms;

namespace Valtevel.Gui.Controls.Planning
{
    public class PlanObjectRow : DataGridViewRow
    {
        public IPlanObject PlanObject { get; set; }

        public PlanObjectRow(IPlanObject planObject)
        {
            PlanObject = planObject;
        }
    }
}
