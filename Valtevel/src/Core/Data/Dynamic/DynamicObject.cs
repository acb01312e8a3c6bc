/*
 * Declares an empty subclass of MultiClientObject, so it takes the organisation link and access
 * check unchanged from that base.
 */
using Valtevel.Core.Data.Dynamic;
using Valtevel.Core.Data;
using Valtevel.Core.Model;
using Valtevel.Gui;
using System.Windows.Forms;
using System.Windows;
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Reflection.Emit;

namespace Valtevel.Core.Data.Dynamic {
	#pragma warning disable 612

	public class DynamicObject : MultiClientObject {
	}
}
