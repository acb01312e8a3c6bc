/*
 * Shows a one-button service window that resets a battery's device. Clicking Reset restarts the
 * device and waits for its disconnect event. It then reconnects the battery, refreshes the module
 * before and after that, and keeps Globals.Loading set throughout. Battery must be assigned before
 * the click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Telveren.TMS.Core.Batcom;
using Telveren.TMS.Desktop.Model;
using Telveren.TMS.Desktop.Model.Batcom;
using Telveren.TMS.Desktop.Modules;
using DevComponents.DotNetBar;
using Valtevel;
using Valtevel.Gui.Forms;

namespace Telveren.TMS.Desktop.Forms.Batcom
{
	public class ServiceForm : PanForm
	{
		private Bar bar1;
		private ButtonItem resetButton;
		private IContainer components = null;

		public Battery Battery { get; set; }

		public ServiceForm(Battery battery)
		{
			InitializeComponent();
			Battery = battery;
		}

		public ServiceForm()
		{
		}

		private void resetButton_Click(object sender, EventArgs e)
		{
			Globals.Loading = true;
			ManualResetEvent mreDisconnect = new ManualResetEvent(false);

			// Subscribe before Restart so a disconnect raised during the call still signals the
			// wait below.
			Battery.BatcomDevice.OnDisconnect += (dis_o, dis_e) =>
			{
				mreDisconnect.Set();
			};
			Battery.BatcomDevice.Restart();

			bool success = false;
			int loopCounter = 0;
			// Waits in 300 ms steps and gives up after 102 waits (about 30 s); DoEvents keeps the
			// form responding meanwhile.
			while (!(success = mreDisconnect.WaitOne(300)))
			{
				Application.DoEvents();

				if (loopCounter > 100)
				{
					break;
				}
				loopCounter++;
			}

			// success is false only when the loop broke without the disconnect being signalled.
			if (success)
			{
				BatcomModule.Instance.RefreshModule();
				// Blocks the UI thread for 10 s before reconnecting.
				Thread.Sleep(10000);
				Battery.Connect();
				BatcomModule.Instance.RefreshModule();
				MessageForm.Show(Globals.Translator.Translate(
						"Reset abgeschlossen."));
			}
			else
			{
				// Cleared here because the throw skips the reset at the end.
				Globals.Loading = false;
				throw new Exception(Globals.Translator.Translate(
						"Erwarterter Disconnect wurde nicht ausgeführt."));
			}

			Globals.Loading = false;
			// Close runs only on success; the failure path throws instead and leaves the form
			// open.
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			// components stays null unless designer code assigns it, so this check guards the
			// call.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			bar1 = new Bar();
			resetButton = new ButtonItem();
			((ISupportInitialize)bar1).BeginInit();
			SuspendLayout();
			//
			// bar1
			//
			bar1.AntiAlias = true;
			bar1.Dock = DockStyle.Top;
			bar1.Font = new Font("Segoe UI", 9F);
			bar1.IsMaximized = false;
			bar1.Items.AddRange(new BaseItem[] { resetButton });
			bar1.Location = new Point(0, 0);
			bar1.Name = "bar1";
			bar1.Size = new Size(144, 43);
			bar1.Stretch = true;
			bar1.Style = eDotNetBarStyle.StyleManagerControlled;
			bar1.TabIndex = 139;
			bar1.TabStop = false;
			bar1.Text = "bar1";
			//
			// resetButton
			//
			resetButton.Image = SmallIcons.arrow_refresh;
			resetButton.ImagePosition = eImagePosition.Top;
			resetButton.Name = "resetButton";
			resetButton.Text = "Reset";
			resetButton.Click += new EventHandler(resetButton_Click);
			//
			// ServiceForm
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(144, 59);
			Controls.Add(bar1);
			DoubleBuffered = true;
			Name = "ServiceForm";
			Text = "Service";
			((ISupportInitialize)bar1).EndInit();
			ResumeLayout(false);
		}
	}
}
