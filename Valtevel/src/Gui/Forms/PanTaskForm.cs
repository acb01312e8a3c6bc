/*
 * A window lists the jobs of one task group, picked in a combo box, as one panel per job, and
 * shows the details of a clicked job. Init fills the combo box with the group keys and subscribes
 * to every group's tasker. Job-added events create panels, and job-finished events remove them and
 * clear the details, possibly closing the window when AutoClose is on. Picking a group rebuilds
 * the panels from MultiTasker's job list. The panels are the only record of what is shown, because
 * Jobs is read back from them. The static IsOpen flag is set by ShowTasks and cleared on
 * FormClosed, and Dispose undoes Init's subscriptions.
 */
using DevComponents.DotNetBar;
using Valtevel.Extensions;
using Valtevel.Gui.Controls.Tasker;
using Valtevel.Tools.Tasker;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms
{
    public class PanTaskForm : Office2007Form
    {
        private Gui.Controls.PanPanel panPanel1;
        private Gui.Controls.PanComboBox taskGroupComboBox;
        private Gui.Controls.Input.PanLabel panLabel1;
        private Gui.Controls.PanPanel panPanel;
        private ExpandableSplitter expandableSplitter1;
        private Gui.Controls.PanDataPanel panDataPanel1;
        private Gui.Controls.Input.PanLabel startLabel;
        private Gui.Controls.Input.PanLabel panLabel3;
        private Gui.Controls.Input.PanLabel panLabel2;
        private Gui.Controls.Input.PanLabel groupLabel;
        private Gui.Controls.Input.PanLabel descriptionLabel;
        private Gui.Controls.Input.PanLabel panLabel7;
        private Gui.Controls.Input.PanLabel stateLabel;
        private Gui.Controls.Input.PanLabel panLabel5;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ShowTasks sets this, and FormClosed clears it.
        /// </summary>
        public static bool IsOpen { get; set; }
        /// <summary>
        /// Each call creates and shows a new modeless form. IsOpen is set first, so it is already
        /// true while the constructor runs.
        /// </summary>
        public static void ShowTasks()
        {
            PanTaskForm.IsOpen = true;
            new PanTaskForm().Show();
        }


        /// <summary>
        /// InitializeComponent must run before Init, because it creates the combo box and wires the
        /// SelectedIndexChanged handler that Init triggers.
        /// </summary>
        public PanTaskForm()
        {
            InitializeComponent();
            Init();
        }

        public void Init()
        {
            foreach(var group in MultiTasker.Instance.TaskGroups)
            {
                taskGroupComboBox.Items.Add(group.Key);
                // Every group's tasker is subscribed, so these handlers see jobs of all groups and
                // AddJob must filter by the selected group. Dispose removes the handlers again;
                // otherwise the taskers would keep calling into this form.
                group.Value.Tasker.OnJobAdded += Tasker_OnJobAdded;
                group.Value.Tasker.OnJobFinished += Tasker_OnJobFinished;
            }
            // Setting SelectedIndex raises SelectedIndexChanged, which fills the list for the
            // first group. With no groups the list stays empty.
            if (taskGroupComboBox.Items.Count > 0)
                taskGroupComboBox.SelectedIndex = 0;
            // Auto-closing is off after setup, and callers must turn it on explicitly.
            AutoClose = false;
        }

        /// <summary>
        /// The Contains check skips a job that already has a panel, such as one added when the
        /// group's list was loaded.
        /// </summary>
        private void Tasker_OnJobAdded(object sender, TaskJob job)
        {
            if (!Jobs.Contains(job))
                AddJob(job);
        }

        /// <summary>
        /// RemoveJob blocks until its work is done and may close and dispose the form through
        /// AutoClose. The IsDisposed check after it keeps BeginInvoke from being called on a closed
        /// form.
        /// </summary>
        private void Tasker_OnJobFinished(object sender, TaskJob job)
        {
            if (Jobs.Contains(job))
                RemoveJob(job);
            if (IsDisposed)
                return;
            // The clear is posted to the UI thread because the event may come from a worker
            // thread. The details are cleared even if the finished job was not the one shown.
            this.BeginInvoke(new Action(() =>
            {
                stateLabel.Text = "";
                startLabel.Text = "";
                groupLabel.Text = "";
                descriptionLabel.Text = "";
            }));
        }

        /// <summary>
        /// This is reached both from the tasker events and from the combo box handler. The group
        /// check sits inside the action, so Group is read when the action runs, not when AddJob is
        /// called.
        /// </summary>
        public void AddJob(TaskJob job)
        {
            ExtendedAction.BeginInvokeIfRequired(() =>
            {
                // Jobs of groups other than the one picked in the combo box are dropped here.
                if (job.Group.Name == Group)
                {
                    PanTaskPanel panel = new PanTaskPanel(job);
                    panel.Dock = DockStyle.Top;
                    panPanel.Controls.Add(panel);
                    // Only panels created here get this handler, so panel_Click can cast its
                    // sender to PanTaskPanel.
                    panel.Click += panel_Click;
                    // Among the Top-docked panels, the child index decides docking order, and
                    // index 0 is laid out last.
                    panPanel.Controls.SetChildIndex(panel, 0);
                }
            }, panPanel);
        }

        /// <summary>
        /// The four detail labels show the clicked job's state, start time, group and status text.
        /// </summary>
        private void panel_Click(object sender, EventArgs e)
        {
            var job = ((PanTaskPanel)sender).Job;
            // A running job shows "Läuft", and any other job shows "In der Warteschlange".
            stateLabel.Text = job.IsRunning ? "Läuft" : "In der Warteschlange";
            // For example, a start at 14:05 on 3 March 2021 shows as "03.03.2021 14:05", and a job
            // that has not started shows an empty text.
            startLabel.Text = job.StartExecution.HasValue ? job.StartExecution.Value.ToString("dd.MM.yyyy HH:mm") : "";
            groupLabel.Text = job.Group.ToString();
            descriptionLabel.Text = job.State;
        }

        /// <summary>
        /// Every panel whose Job is the given job is removed, not only the first.
        /// </summary>
        public void RemoveJob(TaskJob job)
        {
            // Invoke blocks the raising thread until the panels are gone, so a later Jobs check
            // sees the removal.
            Invoke(new Action(() =>
            {
                foreach (PanTaskPanel panel in panPanel.Controls.OfType<PanTaskPanel>().Where(p => p.Job == job))
                {
                    panPanel.Controls.Remove(panel);
                }
                // The form closes only when the list of the selected group is empty and AutoClose
                // is on.
                if (Jobs.Count == 0 && AutoClose)
                    Close();
            }));
        }

        private void PanTaskForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            PanTaskForm.IsOpen = false;
        }

        private void taskGroupComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This drops the panels of the previously selected group before the new group's jobs
            // are added.
            panPanel.Controls.Clear();
            // Each job is routed through AddJob, so the same group filter and panel setup apply as
            // for live events.
            foreach(var job in MultiTasker.Instance.GetJobs(taskGroupComboBox.SelectedObject.ToString()))
            {
                AddJob(job);
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanTaskForm));
            this.panDataPanel1 = new Valtevel.Gui.Controls.PanDataPanel();
            this.stateLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel5 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.descriptionLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel7 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.groupLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.startLabel = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel3 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panLabel2 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panPanel = new Valtevel.Gui.Controls.PanPanel();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panPanel1 = new Valtevel.Gui.Controls.PanPanel();
            this.taskGroupComboBox = new Valtevel.Gui.Controls.PanComboBox();
            this.panLabel1 = new Valtevel.Gui.Controls.Input.PanLabel();
            this.panDataPanel1.SuspendLayout();
            this.panPanel1.SuspendLayout();
            this.SuspendLayout();
            // panDataPanel1
            this.panDataPanel1.AutoSave = Valtevel.Gui.Controls.AutoSaveMode.AskIfEdited;
            this.panDataPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panDataPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panDataPanel1.Controls.Add(this.stateLabel);
            this.panDataPanel1.Controls.Add(this.panLabel5);
            this.panDataPanel1.Controls.Add(this.descriptionLabel);
            this.panDataPanel1.Controls.Add(this.panLabel7);
            this.panDataPanel1.Controls.Add(this.groupLabel);
            this.panDataPanel1.Controls.Add(this.startLabel);
            this.panDataPanel1.Controls.Add(this.panLabel3);
            this.panDataPanel1.Controls.Add(this.panLabel2);
            this.panDataPanel1.DataManager = null;
            this.panDataPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panDataPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDataPanel1.ForceSave = false;
            this.panDataPanel1.Location = new System.Drawing.Point(0, 301);
            this.panDataPanel1.Name = "panDataPanel1";
            this.panDataPanel1.PersistentObject = null;
            this.panDataPanel1.Size = new System.Drawing.Size(513, 110);
            this.panDataPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panDataPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panDataPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panDataPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panDataPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panDataPanel1.Style.GradientAngle = 90;
            this.panDataPanel1.TabIndex = 7;
            this.panDataPanel1.Transparent = false;
            this.panDataPanel1.UserPropertiesEnabled = false;
            // stateLabel
            this.stateLabel.AutoSize = true;
            this.stateLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.stateLabel.Location = new System.Drawing.Point(72, 16);
            this.stateLabel.Name = "stateLabel";
            this.stateLabel.PropertyDescription = null;
            this.stateLabel.PropertyFormat = null;
            this.stateLabel.PropertyName = "";
            this.stateLabel.ReadOnly = false;
            this.stateLabel.Size = new System.Drawing.Size(0, 0);
            this.stateLabel.TabIndex = 7;
            // panLabel5
            this.panLabel5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel5.Location = new System.Drawing.Point(12, 16);
            this.panLabel5.Name = "panLabel5";
            this.panLabel5.PropertyDescription = null;
            this.panLabel5.PropertyFormat = null;
            this.panLabel5.PropertyName = null;
            this.panLabel5.ReadOnly = false;
            this.panLabel5.Size = new System.Drawing.Size(42, 18);
            this.panLabel5.TabIndex = 6;
            this.panLabel5.Text = "Status";
            // descriptionLabel
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.descriptionLabel.Location = new System.Drawing.Point(72, 86);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.PropertyDescription = null;
            this.descriptionLabel.PropertyFormat = null;
            this.descriptionLabel.PropertyName = "";
            this.descriptionLabel.ReadOnly = false;
            this.descriptionLabel.Size = new System.Drawing.Size(0, 0);
            this.descriptionLabel.TabIndex = 5;
            // panLabel7
            this.panLabel7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel7.Location = new System.Drawing.Point(12, 86);
            this.panLabel7.Name = "panLabel7";
            this.panLabel7.PropertyDescription = null;
            this.panLabel7.PropertyFormat = null;
            this.panLabel7.PropertyName = "State";
            this.panLabel7.ReadOnly = false;
            this.panLabel7.Size = new System.Drawing.Size(42, 18);
            this.panLabel7.TabIndex = 4;
            this.panLabel7.Text = "Status";
            // groupLabel
            this.groupLabel.AutoSize = true;
            this.groupLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupLabel.Location = new System.Drawing.Point(72, 62);
            this.groupLabel.Name = "groupLabel";
            this.groupLabel.PropertyDescription = null;
            this.groupLabel.PropertyFormat = null;
            this.groupLabel.PropertyName = "";
            this.groupLabel.ReadOnly = false;
            this.groupLabel.Size = new System.Drawing.Size(0, 0);
            this.groupLabel.TabIndex = 3;
            // startLabel
            this.startLabel.AutoSize = true;
            this.startLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.startLabel.Location = new System.Drawing.Point(72, 38);
            this.startLabel.Name = "startLabel";
            this.startLabel.PropertyDescription = null;
            this.startLabel.PropertyFormat = null;
            this.startLabel.PropertyName = "";
            this.startLabel.ReadOnly = false;
            this.startLabel.Size = new System.Drawing.Size(0, 0);
            this.startLabel.TabIndex = 2;
            // panLabel3
            this.panLabel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel3.Location = new System.Drawing.Point(12, 62);
            this.panLabel3.Name = "panLabel3";
            this.panLabel3.PropertyDescription = null;
            this.panLabel3.PropertyFormat = null;
            this.panLabel3.PropertyName = null;
            this.panLabel3.ReadOnly = false;
            this.panLabel3.Size = new System.Drawing.Size(42, 18);
            this.panLabel3.TabIndex = 1;
            this.panLabel3.Text = "Gruppe";
            // panLabel2
            this.panLabel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel2.Location = new System.Drawing.Point(12, 38);
            this.panLabel2.Name = "panLabel2";
            this.panLabel2.PropertyDescription = null;
            this.panLabel2.PropertyFormat = null;
            this.panLabel2.PropertyName = null;
            this.panLabel2.ReadOnly = false;
            this.panLabel2.Size = new System.Drawing.Size(42, 18);
            this.panLabel2.TabIndex = 0;
            this.panLabel2.Text = "Start";
            // panPanel
            this.panPanel.AutoScroll = true;
            this.panPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panPanel.Location = new System.Drawing.Point(0, 44);
            this.panPanel.Name = "panPanel";
            this.panPanel.Size = new System.Drawing.Size(513, 257);
            this.panPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel.Style.GradientAngle = 90;
            this.panPanel.TabIndex = 6;
            this.panPanel.Transparent = false;
            this.panPanel.UserPropertiesEnabled = false;
            // expandableSplitter1
            this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.ForeColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.White;
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.Empty;
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.Black;
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.White;
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(0, 301);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(513, 10);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 0;
            this.expandableSplitter1.TabStop = false;
            // panPanel1
            this.panPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panPanel1.Controls.Add(this.taskGroupComboBox);
            this.panPanel1.Controls.Add(this.panLabel1);
            this.panPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panPanel1.Location = new System.Drawing.Point(0, 0);
            this.panPanel1.Name = "panPanel1";
            this.panPanel1.Size = new System.Drawing.Size(513, 44);
            this.panPanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panPanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panPanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panPanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panPanel1.Style.GradientAngle = 90;
            this.panPanel1.TabIndex = 3;
            this.panPanel1.Transparent = false;
            this.panPanel1.UserPropertiesEnabled = false;
            // taskGroupComboBox
            this.taskGroupComboBox.Affects = null;
            this.taskGroupComboBox.Cell = null;
            this.taskGroupComboBox.DisplayMember = "Text";
            this.taskGroupComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.taskGroupComboBox.EditingControlDataGridView = null;
            this.taskGroupComboBox.EditingControlFormattedValue = null;
            this.taskGroupComboBox.EditingControlRowIndex = 0;
            this.taskGroupComboBox.EditingControlValueChanged = false;
            this.taskGroupComboBox.EditingPanelCursor = null;
            this.taskGroupComboBox.ForeColor = System.Drawing.Color.Black;
            this.taskGroupComboBox.FormattingEnabled = true;
            this.taskGroupComboBox.IsNullable = false;
            this.taskGroupComboBox.ItemHeight = 14;
            this.taskGroupComboBox.Location = new System.Drawing.Point(81, 13);
            this.taskGroupComboBox.LookupFilter = null;
            this.taskGroupComboBox.LookupOrderBy = null;
            this.taskGroupComboBox.LookupProperty = null;
            this.taskGroupComboBox.Name = "taskGroupComboBox";
            this.taskGroupComboBox.Owner = null;
            this.taskGroupComboBox.PassiveScrolling = true;
            this.taskGroupComboBox.PropertyDescription = null;
            this.taskGroupComboBox.PropertyLabel = null;
            this.taskGroupComboBox.PropertyName = null;
            this.taskGroupComboBox.ReadOnly = false;
            this.taskGroupComboBox.SelectedObject = null;
            this.taskGroupComboBox.Size = new System.Drawing.Size(178, 20);
            this.taskGroupComboBox.TabIndex = 1;
            this.taskGroupComboBox.Values = null;
            this.taskGroupComboBox.SelectedIndexChanged += new System.EventHandler(this.taskGroupComboBox_SelectedIndexChanged);
            // panLabel1
            this.panLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panLabel1.Location = new System.Drawing.Point(12, 10);
            this.panLabel1.Name = "panLabel1";
            this.panLabel1.PropertyDescription = null;
            this.panLabel1.PropertyFormat = null;
            this.panLabel1.PropertyName = null;
            this.panLabel1.ReadOnly = false;
            this.panLabel1.Size = new System.Drawing.Size(42, 23);
            this.panLabel1.TabIndex = 0;
            this.panLabel1.Text = "Gruppe";
            // PanTaskForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 411);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.panDataPanel1);
            this.Controls.Add(this.panPanel);
            this.Controls.Add(this.panPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PanTaskForm";
            this.Text = "Ausstehende Aufgaben";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PanTaskForm_FormClosed);
            this.panDataPanel1.ResumeLayout(false);
            this.panDataPanel1.PerformLayout();
            this.panPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// This reads the static Tasker.Instance through the Tasker property, not one of the group
        /// taskers subscribed in Init.
        /// </summary>
        public TaskJob CurrentJob
        {
            get
            {
                return Tasker.CurrentJob;
            }
        }

        /// <summary>
        /// The handlers are removed whether disposing is true or false. The loop walks the same
        /// TaskGroups collection that Init subscribed to.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            foreach (var group in MultiTasker.Instance.TaskGroups.Values)
            {
                group.Tasker.OnJobAdded -= Tasker_OnJobAdded;
                group.Tasker.OnJobFinished -= Tasker_OnJobFinished;
            }
            base.Dispose(disposing);
        }

        public Tasker Tasker
        {
            get
            {
                return Tasker.Instance;
            }
        }

        /// <summary>
        /// This is built from the panels on screen, so it holds only jobs of the selected group.
        /// </summary>
        public List<TaskJob> Jobs
        {
            get
            {
                var jobs = new List<TaskJob>();
                foreach (PanTaskPanel panel in this.panPanel.Controls.OfType<PanTaskPanel>())
                {
                    jobs.Add(panel.Job);
                }
                return jobs;
            }
        }

        /// <summary>
        /// The items are the group keys added in Init, so the cast yields the selected group's
        /// name. With no selection it is null, and AddJob then compares job group names against
        /// null.
        /// </summary>
        public string Group
        {
            get
            {
                return (string)taskGroupComboBox.SelectedItem;
            }
        }

        /// <summary>
        /// Only RemoveJob reads this, after the last panel of the selected group is gone.
        /// </summary>
        public bool AutoClose { get; set; }
    }
}
