/*
 * Hosts the application's modules in one window: at load it creates each enabled module of the
 * current user by reflection, reports progress to the startup form, and registers each instance by
 * its user module and by name. Choosing a node in the module tree swaps the active module's ribbon
 * tabs, footer and main panel into the form. The previous module gets its own tabs and panel back.
 * On close, layout is saved for the form and each module unless a reset asked to skip it. A
 * one-minute timer checks every database connection. A search box either jumps to a module by name
 * or hands text to the search module.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Valtevel.Core.Model;
using Valtevel.Extensions;
using Valtevel.Gui;
using Valtevel.Gui.Controls;
using Valtevel.Gui.Controls.Modules;
using Valtevel.Gui.Forms;
using Valtevel.Gui.Forms.Internal;
using Valtevel.Modules;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Valtevel {
	public partial class MainForm : Form, Valtevel.Gui.Forms.IExtendedForm {
		
		#region Fields
		
		/// <summary>
		/// Set by ResetDefaultView before closing, so that SaveUserProperties and
		/// MainForm_FormClosed skip writing layout that was just deleted.
		/// </summary>
		public bool DisableUserProperties { get; set; }
		/// <summary>
		/// The module whose ribbon tabs and panel are currently in the form; null until the first
		/// tree selection.
		/// </summary>
		public PanModule ActiveModule { get; private set; }
		/// <summary>
		/// Panel of the active module, kept so it can be handed back to that module when another
		/// one is chosen.
		/// </summary>
		public PanelEx ActiveModulePanel { get; private set; }
		private bool _Standalone = false;

		/// <summary>
		/// Filled in InitModules and keyed by the user's module entry; it also holds instances
		/// whose Prepare or Init threw, since those are still registered.
		/// </summary>
		public Dictionary<UserModule, PanModule> Modules { get; private set; }
		/// <summary>
		/// Tree nodes keyed by the module's name; SelectModule, GetModule and Search look modules
		/// up here.
		/// </summary>
		public Dictionary<string, PanModuleNode> ModuleNodes { get; private set; }
		#endregion
		#region Constructors

		/// <summary>
		/// The base form is built first; module creation waits for the Load event, because it needs
		/// Globals.User and the startup form.
		/// </summary>
		public MainForm() {
			InitializeComponent();
			DisableUserProperties = false;
		}
		#endregion
		#region Properties
		
		/// <summary>
		/// Setting it hides or shows the settings menu and both fixed ribbon tabs together.
		/// </summary>
		public bool Standalone {
			get { return _Standalone; }
			set {
				propertiesButtonItem.Visible = !value;
				systemRibbonTabItem.Visible = !value;
				homeRibbonTabItem.Visible = !value;
				_Standalone = value;
			}
		}
		
		public PanTree ModuleTree {
			get { return moduleTree; }
		}
		
		/// <summary>
		/// The getter reads only the navigation panel. The setter expands the panel first, so
		/// showing it again never leaves it collapsed. It keeps the ribbon, the splitter and both
		/// menu check marks in step, so the two toggle handlers can just invert the value.
		/// </summary>
		public bool AreModulesVisible {
			get => navigationPanel.Visible;
			set {
				navigationPanel.Expanded = true;
				navigationSplitter.Visible = value;
				navigationPanel.Visible = value;
				ribbonControl.Visible = value;
				showNavigationCheckBoxItem.Checked = value;
				showModulesButtonItem.Checked = value;
			}
		}
		/// <summary>
		/// Besides showing or hiding the footer, this gates whether moduleTree_AfterNodeSelect puts
		/// the new module's footer panel into it.
		/// </summary>
		public bool ShowFooter {
			get => footerPanelEx.Visible;
			set {
				footerPanelEx.Visible = value;
			}
		}
		#endregion
		#region Focus handling

		/// <summary>
		/// Loads only the navigation panel's layout, stored under the form's Name; modules load
		/// their own in MainForm_Load.
		/// </summary>
		public void LoadUserProperties() {
			if (Globals.User != null) {
				navigationPanel.LoadUserProperties(Name);
			}
		}
		
		public void SaveUserProperties() {
			if (Globals.User != null && !DisableUserProperties) {
				navigationPanel.SaveUserProperties(Name);
			}
		}
		
		/// <summary>
		/// Unknown names are ignored. The actual module switch is done by
		/// moduleTree_AfterNodeSelect when the tree's selection changes.
		/// </summary>
		public void SelectModule(string name) {
			if (ModuleNodes.ContainsKey(name)) {
				PanModuleNode n = ModuleNodes[name];
				ModuleTree.SelectedNode = n;
			}
		}
		
		/// <summary>
		/// Returns null for names that are not registered in ModuleNodes.
		/// </summary>
		public PanModule GetModule(string name) {
			return ModuleNodes.ContainsKey(name) ? ModuleNodes[name].Module : null;
		}
		
		
		public void ResetDefaultView() {
			if (QuestionForm.Ask("Standardansicht wiederherstellen?", "Wollen Sie die Standardansicht wieder herstellen?", "Yes", "No")) {
				// Lösche alle sonst lassen wir einen mit dem falschen Schema drin ...
				Globals.DataManager.Db.ExecuteStatement("DELETE FROM CfgProperties WHERE userId = " + Globals.User.Id + " AND type = 'Control'");
				// This must be set before Close, because MainForm_FormClosed would otherwise save
				// the current layout again right after the delete.
				DisableUserProperties = true;
				Close();
				Globals.Restart();
			}
		}
		#endregion
		#region Internal logic
		private void InitConfig() {
		}

		/// <summary>
		/// Creates, prepares and initializes each enabled main module in Sorting order. Each step
		/// is wrapped so that one failing module does not stop the rest. Startup times and error
		/// flags are written back to the user module entries.
		/// </summary>
		private void InitModules() {
			User user = Globals.User;
			Font = Globals.Font;
			// Counted from user.Modules, while the loop below walks user.MainModules; each module
			// finished adds an equal share of the remaining progress.
			int modulecount = (user.Modules == null) ? 0 : user.Modules.Count;
			int lastprogress = Program.StartupForm.Progress;
			int step = (100 - Program.StartupForm.Progress);
			Modules = new Dictionary<UserModule, PanModule>();
			ModuleNodes = new Dictionary<string, PanModuleNode>();
			Stopwatch sw = new Stopwatch();
			foreach (UserModule um in user.MainModules.OrderBy(key => key.Sorting)) {
				if (um.Enabled) {
					try {
						sw.Restart();
						Valtevel.Core.Model.Module moduleDmsModule = um.Module;
						PanModule moduleInstance = null;
						Globals.Logger.Trace("Loading module '" + moduleDmsModule.Name + "'...");
						Program.StartupForm.InfoText = "Loading module " + moduleDmsModule.Name;
						Program.StartupForm.SubInfoText = "Creating...";
						try {
							Program.StartupForm.SubProgress = 0;
							
							string assemblyName = moduleDmsModule.Assembly;
							string typeName = moduleDmsModule.ModuleForm;

							// The module's assembly name and type name come from its stored
							// record. The type needs a public constructor that takes the PanTree,
							// so the module can add its own node to moduleTree.
							Assembly assembly = Assembly.Load(assemblyName);
							Type type = assembly.GetType(typeName);

							if (type == null) {
								throw new PanException("Type " + typeName + " not found!");
							}
							ConstructorInfo constructor = type.GetConstructor(new System.Type[] { typeof(PanTree) });
							if (constructor == null) {
								throw new PanException("Missing constructor: " + type.Name + "(PanTree tree)");
							}
							moduleInstance = (PanModule)constructor.Invoke(new object[] { moduleTree });
							moduleInstance.UserModule = um;
							// The version is written back only for a persistent user with a data
							// manager. A differing or new version sets NewVersion, so
							// MainForm_Load will not apply layout saved by another version.
							if (Globals.DataManager != null && Globals.User.IsPersistent) {
								if (um.Version == null || um.Version != moduleInstance.Version.ToString()) {
									moduleInstance.NewVersion = um.Version != moduleInstance.Version.ToString();
									um.Version = moduleInstance.Version.ToString();
									um.Save(0);
								}
							}

							Program.StartupForm.SubProgress = 10;
							Program.StartupForm.InfoText = "Loading module '" + moduleDmsModule.Name + "' (" + moduleInstance.Version + ")";
							Program.StartupForm.SubInfoText = "Preparing...";
							
							moduleInstance.Prepare(um);
							
							Program.StartupForm.SubProgress = 30;
							Program.StartupForm.SubInfoText = "Initializing...";
							
							moduleInstance.Init();
							moduleInstance.IsInitialized = true;
							
							Program.StartupForm.SubProgress = 100;
							Globals.Modules.Add(moduleInstance);
							
							Program.StartupForm.SubProgress = 100;
							ModuleNodes.Add(moduleInstance.Module.Name, moduleInstance.ModuleNode);


							// Module menu items go before the last item of the form's menu bar.
							// Inserting them in reverse at one index keeps their order: with items
							// A and B, B goes in first, then A lands in front of it.
							int idx = menuBar.Items.Count - 1;

							List<BaseItem> items = new List<BaseItem>();
							foreach (BaseItem item in moduleInstance.menuBar.Items)
								items.Add(item);
							foreach (BaseItem item in items.Reverse<BaseItem>()) {
								menuBar.Items.Insert(idx, item);
							}

							sw.Stop();
							
							um.StartupTime = (int)sw.ElapsedMilliseconds;
							um.HadErrorAtLastStart = false;
							// A failed save of the timing data is ignored, so it never marks an
							// otherwise loaded module as failed.
							try {
								um.Save(0);
							}
							catch {
							}
						}
						catch (Exception ex) {
							Globals.Logger.Error("Unable to init module '" + moduleDmsModule.Name + "'");
							// The dialog is shown only if the previous start went well, so a
							// module that keeps failing is logged but does not show the same error
							// at every start.
							if (!um.HadErrorAtLastStart)
								ErrorForm.ShowError("Error loading module '" + moduleDmsModule.Name + "'", ex);
						}
						// An instance that was built but threw during Prepare or Init is still
						// registered and gets AfterInit. Only a failed construction reaches the
						// outer catch, which flags the module as failing.
						if (moduleInstance != null) {
							Modules[um] = moduleInstance;
							moduleInstance.AfterInit();
						} else {
							throw new Exception("moduleInstance is null '" + moduleDmsModule.Name + "'");
						}
					} catch (Exception ex) {
						Globals.Logger.LogException(ex);
						if (Globals.DataManager != null) {
							um.HadErrorAtLastStart = true;
							um.Save(0);
						}
					}
					// Example: at progress 40 with 3 modules, step is 60, so the bar moves to 60,
					// 80 and 100.
					Program.StartupForm.Progress = lastprogress + step / modulecount;
					lastprogress = Program.StartupForm.Progress;
				}
			}
			// A module named Dashboard, if loaded, is shown first.
			if (Modules.Keys.Any(k => k.Name == "Dashboard")) {
				SelectModule("Dashboard");
			}

			Globals.Logger.Notice("Application started");
		}
		
		/// <summary>
		/// Enabled modules reload their data; modules that are disabled are kept but their tree
		/// node is hidden.
		/// </summary>
		private void RefreshModules() {
			foreach (KeyValuePair<UserModule, PanModule> mi in Modules) {
				if (mi.Key.Enabled) {
					mi.Value.RefreshModule();
				} else {
					mi.Value.ModuleNode.Visible = false;
				}
			}
		}
		#endregion
		#region Form events
		/// <summary>
		/// The form stays hidden and layout suspended while modules load. The organisation button
		/// is enabled only when the user has more than one organisation. The title gets the
		/// organisation prefix, e.g. "[Org] AppName", when the program asks for it. Saved layouts
		/// are applied only once the form is visible.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e) {
			Visible = false;
			this.SuspendLayout();
			Globals.Logger.Info("Preparing form...");
			chooseOrganisationButtonItem.Enabled = (Globals.User != null) && (Globals.User.Organisations != null) && (Globals.User.Organisations.Count > 1);
			Globals.Logger.Info("Initializing modules...");
			Program.StartupForm.InfoText = "Preparing main form...";
			InitConfig();
			InitModules();
			Globals.AdoptStyle();
			Program.StartupForm.Close();
			Text = ((Globals.Organisation != null) && Program.DisplayOrganisation ? "[" + Globals.Organisation?.ToString() + "] " : "") + Globals.ApplicationName;
			Visible = true;


			if (Globals.DataManager != null) {
				LoadUserProperties();
				foreach (var m in Modules.Values) {
					if (!m.NewVersion) {
						m.LoadUserProperties();
					}
				}
			}

			systemTimer.Start();

			this.ResumeLayout();
			// Other code is told that startup is finished only after the timer runs and layout has
			// resumed.
			Globals.TriggerInitialized();
		}
		
		/// <summary>
		/// Walks from the chosen node up through its parents to the first PanModuleNode, so
		/// choosing a child node inside a module also activates that module; the loop stops at that
		/// first module node.
		/// </summary>
		private void moduleTree_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e) {
			Node node = moduleTree.SelectedNode;
			bool isFirstNode = false;
			while (node != null && !isFirstNode) {
				if (node is PanModuleNode) {
					PanModuleNode mNode = (PanModuleNode)node;
					if ( mNode.Module != ActiveModule ) {
						
						List<ButtonItem> adoptItems = new List<ButtonItem>();
						List<ButtonItem> moduleItems = new List<ButtonItem>();
						ButtonItem selectedTab = homeRibbonTabItem;

						// Every ribbon item except Start, the about button and the settings tab
						// belongs to the outgoing module. These items are removed and handed back
						// to its RibbonTabItems, so they leave with it; without an active module
						// they are only removed.
						foreach ( ButtonItem item in this.ribbonControl.Items ) {
							if (item != homeRibbonTabItem &&
								item != aboutButtonItem &&
								item != systemRibbonTabItem) {
								adoptItems.Add(item);
							}
						}
						foreach (ButtonItem item in adoptItems) {
							ribbonControl.Items.Remove(item);
						}
						if (ActiveModule != null) {
							foreach (ButtonItem item in adoptItems) {
								ActiveModule.RibbonTabItems.Add(item);
							}
						}
						
						int idx = ribbonControl.Items.Count;
						
						foreach (ButtonItem item in mNode.Module.RibbonTabItems) {
							moduleItems.Add(item);
						}
						int i = 0;
						// The new module's tabs are inserted from position 1 on, after the Start
						// tab, in their own order. Its remembered SelectedTab is checked
						// afterwards, and Start is the fallback.
						foreach (ButtonItem item in moduleItems) {
							if (item == mNode.Module.SelectedTab) {
								selectedTab = item;
							}
							item.Checked = false;
							ribbonControl.Items.Add(item, 1 + i);
							if (item is RibbonTabItem) {
								this.ribbonControl.Controls.Add(((RibbonTabItem)item).Panel);
							}
							idx++;
							i++;
						}
						
						if (ShowFooter) {
							footerPanelEx.Controls.Clear();
							footerPanelEx.Height = mNode.Module.moduleFooterPanelEx.Height;
							footerPanelEx.Controls.Add(mNode.Module.moduleFooterPanelEx);
						}

						// The outgoing module gets its panel back before the main panel is
						// emptied, so it can be shown again later.
						if (ActiveModule != null && ActiveModulePanel != null) {
							ActiveModule.modulePanel = ActiveModulePanel;
						}

						ActiveModulePanel = mNode.Module.modulePanel;
						// With SuspendInactiveModulePanels, outgoing panels stop drawing and
						// layout before removal. The incoming panel is resumed before it is added.
						if (PanConfig.SuspendInactiveModulePanels && !DesignMode) {
							foreach (Control cc in modulePanel.Controls) {
								cc.SuspendDrawing();
								cc.SuspendLayout();
							}
						}
						modulePanel.Controls.Clear();
						if (PanConfig.SuspendInactiveModulePanels && !DesignMode) {
							mNode.Module.modulePanel.ResumeDrawing();
							mNode.Module.modulePanel.ResumeLayout();
						}
						modulePanel.Controls.Add(mNode.Module.modulePanel);

						selectedTab.Checked = true;
						this.ActiveModule = mNode.Module;
						Globals.ActiveModule = mNode.Module;
						ActiveModule?.OnSelection();
					}
					isFirstNode = true;
				}
				node = node.Parent;
			}
		}
		
		private void refreshAllButtonItem_Click(object sender, EventArgs e) {
			RefreshModules();
		}
		
		/// <summary>
		/// Opens a bare Explorer window with no folder argument.
		/// </summary>
		private void winExplorerButtonItem_Click(object sender, EventArgs e) {
			System.Diagnostics.Process p = new System.Diagnostics.Process();

			p.StartInfo.FileName = "explorer.exe";
			p.Start();
		}
		
		private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
			// After a user change the program goes on with a new window, so it tells of no ending.
			if (Program.ChosenUser == null)
				CloseForm.ShowForm();
			// WF 4.0-Bug unter Win 2003 Server
			// https://connect.microsoft.com/VisualStudio/feedback/details/322314/winforms-timer-ticks-after-disposed
			try {
				// The timer is stopped first so no connection check runs while modules are being
				// torn down. ChosenUser being set by a user change is also what suppresses the
				// closing dialog above.
				systemTimer.Enabled = false;
				if (Globals.DataManager != null) {
					SaveUserProperties();
				}
				if (!DisableUserProperties) {
					// Each module is saved and closed in its own try block, so one failure is
					// logged and the rest still close. After a view reset none of this runs.
					foreach (PanModule mi in Modules.Values) {
						try {
							mi.SaveUserProperties();
							mi.DeInit();
							mi.Close();
						} catch (Exception ex) {
							Globals.Logger.LogException(ex);
						}
					}
				}
			} catch { }
		}
		private void buttonItem1_Click(object sender, EventArgs e) {
			Program.SetupDbConnection();
		}
		private void chooseOrganisationButtonItem_Click(object sender, EventArgs e) {
			Globals.ChooseOrganisation(Globals.Organisation);
		}

		private void changeUserButtonItem_Click(object sender, EventArgs e) {
			// The form closes only when the user change went through, saving its layout for its own user; Program then
			// makes it again for the chosen user.
			var user = Globals.User;
			// Globals.ChangeUser leaves the new user in Globals.User. It is moved to
			// Program.ChosenUser and the old user is put back for the closing handlers.
			if (Globals.ChangeUser()) {
				Program.ChosenUser = Globals.User;
				Globals.User = user;
				Close();
			}
		}

		/// <summary>
		/// This is paired with navigationPanel_ExpandedChanging, which suspends the parent's
		/// drawing; here it is resumed and repainted once, so the collapse shows no partial redraw.
		/// The splitter is shown only while the panel is expanded.
		/// </summary>
		private void navigationPanel_ExpandedChanged(object sender, ExpandedChangeEventArgs e) {
			navigationSplitter.Visible = navigationPanel.Expanded;
			Control parent = navigationPanel.Parent;
			if (parent == null) { return; }
			parent.ResumeDrawing();
			navigationPanel.Parent?.Refresh();
		}

		private void navigationPanel_ExpandedChanging(object sender, ExpandedChangeEventArgs e) {
			Control parent = navigationPanel.Parent;
			if (parent == null) { return; }
			parent.SuspendDrawing();
		}

		/// <summary>
		/// Runs every 60 seconds. Each data manager's connection is pinged. A failed ping leads to
		/// one reconnect and a second ping; if that fails or anything throws, the loss is logged.
		/// Nothing is rethrown, so the timer keeps running.
		/// </summary>
		private void systemTimer_Tick(object sender, EventArgs e) {
			foreach (Valtevel.Core.Data.DataManager manager in Valtevel.Core.Data.DataManager.Instances.Values) {
				try {
					if (manager.Db != null) {
						manager.LastPingOk = manager.Db.Ping();
						if (!manager.LastPingOk) {
							manager.Db.Connect();
							manager.LastPingOk = manager.Db.Ping();
							if (!manager.LastPingOk) {
								throw new Exception("Ping fehlgeschlagen!");
							}
						}
					}
				} catch {
					Globals.Logger.Error("Datenbankverbindung '" + manager.Name + "' verloren!");
				}
			}
		}

		private void resetViewButtonItem_Click(object sender, EventArgs e) {
			ResetDefaultView();
		}

		private void closeButtonItem_Click(object sender, EventArgs e) {
			Close();
		}

		private void setupDbButtonItem_Click(object sender, EventArgs e) {
			Program.SetupDbConnection();
		}

		private void defaultViewButtonItem_Click(object sender, EventArgs e) {
			ResetDefaultView();
		}

		private void showModulesButtonItem_Click(object sender, EventArgs e) {
			AreModulesVisible = !AreModulesVisible;
		}

		private void editDesignButtonItem_Click(object sender, EventArgs e) {
			PanSettingsForm f = new PanSettingsForm();
			f.Init();
			f.ShowDialog();
		}

		private void showNavigationCheckBoxItem_Click(object sender, EventArgs e) {
			AreModulesVisible = !AreModulesVisible;
		}

		private void searchTextBox_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Enter) {
				Search(searchTextBox.Text);
			}
		}

		private void searchPictureBox_Click(object sender, EventArgs e) {
			Search(searchTextBox.Text);
		}

		/// <summary>
		/// Verfügbare Suchen: Modul #&lt;name&gt;.
		/// </summary>
		public void Search(string searchString) {
			// The target of plain searches is the first of the user's modules whose name contains
			// "Search"; it is used only if it was loaded into Modules.
			var searchModule = (from um in Globals.User.Modules where um.Name.Contains("Search") select um).FirstOrDefault();
			// A leading # looks a module up by name. Every # is stripped and the text is matched
			// case-insensitively against enabled modules. The loop does not stop early, so the
			// last match wins; for example "#dash" finds "Dashboard".
			if (searchString.StartsWith("#"))
			{
				string name = null;
				foreach (var module in Globals.User.Modules.Where(m => m.Enabled))
				{
					if (module.Name.ToLower().Contains(searchString.Replace("#", "").ToLower()))
					{
						name = module.Name;
					}
				}
				if (name != null)
				{
					SelectModule(name);
				}
				else {
					Globals.Warn("Das Modul '" + searchString + "' konnte nicht gefunden werden");
				}
			}
			else if (searchModule != null && Modules.ContainsKey(searchModule)) {
				SearchModule s = (SearchModule)Modules[searchModule];
				// Bei nur einem Zeichen läuft die Suche in der gesamten DB ohne sinnvolles Ergebnis (... between 'm' and 'm~'...)
				if (searchString.Length < 3) {
					Globals.Warn("Bitte grenzen Sie Ihre Suche weiter ein");
				}
				else {
					// A fresh SearchEngine is passed on each search; the search module's node is
					// then selected so its results come into view.
					s.Search(searchString, new Core.Search.SearchEngine());
					SelectModule("SearchModule");
					s.Select();
				}
			}
		}

		/// <summary>
		/// The outgoing module is told before the tree moves its selection, ahead of
		/// moduleTree_AfterNodeSelect.
		/// </summary>
		private void moduleTree_BeforeNodeSelect(object sender, AdvTreeNodeCancelEventArgs e) {
			if (ActiveModule != null) {
				ActiveModule.OnDeselection();
			}
		}
		#endregion

		private void aboutButtonItem_Click(object sender, EventArgs e) {
			AboutForm a = new AboutForm();
			a.ShowDialog();
		}
		#region IExtendedForm-Implementierung

		/// <summary>
		/// Once setting the cursor or the taskbar state has thrown, this flag stays set and later
		/// changes to Loading are ignored.
		/// </summary>
		private bool _DTGedenkBugfixHandler = false;
		[Browsable(false)]
		public bool Loading {
			// Loading is read back from the cursor itself: a wait cursor outside the designer
			// means loading.
			get { return !DesignMode && this.Cursor == Cursors.WaitCursor; }
			set
			{
				if (!DesignMode && !_DTGedenkBugfixHandler)
				{
					try
					{
						if (value)
						{
							this.Cursor = Cursors.WaitCursor;
							// The taskbar shows an indeterminate progress bar while loading and is
							// cleared when loading ends.
							TaskbarInfo.SetState(this.Handle, TaskbarInfo.States.Marquee); 
						}
						else {
							this.Cursor = Cursors.Default;
							TaskbarInfo.SetState(this.Handle, TaskbarInfo.States.NoProgress);
						}
					}
					catch {
						_DTGedenkBugfixHandler = true;
					}
				}
			}
		}

		/// <summary>
		/// The taskbar button flashes until the window gets focus.
		/// </summary>
		public void FlashUntilFocusing() {
			TaskbarInfo.FlashUntilFocusing(this.Handle);
		}
		#endregion
	}
}
