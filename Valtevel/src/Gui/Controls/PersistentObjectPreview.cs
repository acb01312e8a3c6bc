/*
 * A WinForms user control that ties a PersistentObject to one hosted child control, which the
 * Control setter docks to fill the preview. OnClose and IsChanged are caller-supplied callbacks
 * that default to doing nothing and returning false, and Change() raises the Changed event for
 * subscribers.
 */
using System;
using System.Windows.Forms;
using Valtevel.Core.Data;
using Valtevel.Extensions;

namespace Valtevel.Gui.Controls
{
	public class PersistentObjectPreview : UserControl
	{

		[System.ComponentModel.Browsable(false)]
		public PersistentObject PersistentObject { get; set; }
		[System.ComponentModel.Browsable(false)]
		public Control Control {
			get => Controls.Count > 0 ? Controls[0] : null;
			set {
				this.Clear();
				if (value != null) {
					Controls.Add(value);
					value.Dock = DockStyle.Fill;
				}
			}
		}
		[System.ComponentModel.Browsable(false)]
		public Action<PersistentObjectPreview> OnClose { get; set; } = p => { };
		[System.ComponentModel.Browsable(false)]
		public Func<PersistentObjectPreview, bool> IsChanged { get; set; } = p => false;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Skips InitializeComponent, so components stays null and Dispose has nothing extra to
		/// release.
		/// </summary>
		private PersistentObjectPreview()
		{
		}

		public PersistentObjectPreview(PersistentObject persistentObject)
		{
			InitializeComponent();
			PersistentObject = persistentObject;
		}

		public PersistentObjectPreview(PersistentObject persistentObject, Control control)
		{
			InitializeComponent();
			PersistentObject = persistentObject;
			Control = control;
		}

		private EventHandler _Changed { get; set; }
		/// <summary>
		/// Handlers are combined into the private _Changed delegate rather than a field-backed
		/// event.
		/// </summary>
		public event EventHandler Changed {
			add { _Changed = (EventHandler)Delegate.Combine(_Changed, value); }
			remove { _Changed = (EventHandler)Delegate.Remove(_Changed, value); }
		}

		public void Change()
		{
			// With no subscribers _Changed is null, so the call does nothing.
			_Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;
		}

	}
}
