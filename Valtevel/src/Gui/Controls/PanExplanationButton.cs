/*
 * A 20-by-20 user control whose only child is a help button filling it. Clicking the button passes
 * ExplainControl and ExplainText to Globals.Explain, and CreateTourItem builds a TourItem from the
 * same two values.
 */
using Valtevel.Gui.Controls.Input;
using Valtevel.Gui.Safari;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Valtevel.Gui.Controls
{
    public class PanExplanationButton : UserControl
    {
        private PanButton explanationButton;

        public Control ExplainControl { get; set; }
        public string ExplainText { get; set; }
        /// <summary>
        /// Reads and writes go straight to the inner button, so the tooltip is stored only there.
        /// </summary>
        public string ToolTip
        {
            get => explanationButton.Tooltip;
            set => explanationButton.Tooltip = value;
        }
        public PanButton ExplanationButton
        {
            get => explanationButton;
        }


        public PanExplanationButton() 
        {
            InitializeComponent();
        }

        private void explanationButton_Click(object sender, EventArgs e)
        {
            // Both properties are read at click time, so they can be set or changed any time after
            // construction.
            Globals.Explain(ExplainControl, ExplainText);
        }

        /// <summary>
        /// The TourItem gets the same control and text as a click would, plus the given title.
        /// </summary>
        public TourItem CreateTourItem(string title) => new TourItem(ExplainControl, title, ExplainText, null);

        #region WindowsFormControlCode
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            explanationButton = new PanButton();
            SuspendLayout();
            // 
            // explanationButton
            // 
            explanationButton.AccessibleRole = AccessibleRole.PushButton;
            explanationButton.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            explanationButton.Dock = DockStyle.Fill;
            explanationButton.Image = Properties.Resources.Help_16x16;
            explanationButton.Location = new System.Drawing.Point(0, 0);
            explanationButton.Name = "explanationButton";
            explanationButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            explanationButton.Size = new System.Drawing.Size(20, 20);
            explanationButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            explanationButton.TabIndex = 0;
            explanationButton.Click += new EventHandler(explanationButton_Click);
            // 
            // PanExplanationButton
            // 
            Controls.Add(explanationButton);
            Name = "PanExplanationButton";
            Size = new System.Drawing.Size(20, 20);
            ResumeLayout(false);
        }
        #endregion

    }
}
