/*
 * Checkable tree nodes that each carry an SQL filter fragment. The base class sets the caption and
 * puts the checkbox at the near-center, and the concrete node stores its SQL and takes the shared
 * default image.
 */
using System.Drawing;

namespace Valtevel.Gui.Controls.Filter
{
    public abstract class AbstractFilterNode : DevComponents.AdvTree.Node
    {
        public abstract string Sql { get; set; }

        public AbstractFilterNode(string text)
        {
            this.Text = text;
            this.CheckBoxAlignment = DevComponents.AdvTree.eCellPartAlignment.NearCenter;
            this.CheckBoxVisible = true;
        }
    }

    public class SqlFilterNode : AbstractFilterNode
    {

        public static Image DefaultImage { get; set; }
        public override string Sql { get; set; }

        public SqlFilterNode(string text, string sql)
            :base(text)
        {
            Sql = sql;
            Image = DefaultImage;
        }

        
    }
}
