/*
 * Adds nothing to MultiClientObject and inherits its organisation-based access check.
 */
using Valtevel.Core.Data.Dynamic;
using System.Windows.Forms;
using System.Dynamic;

namespace Valtevel.Core.Data.Dynamic {
    public class PanDynamicObject : MultiClientObject {
	}
}
