/*
 * Shows a modal list of a data source's items and returns the user's pick. The constructor binds
 * the source, preselects an optional default and sets the heading; Get shows the dialog and casts
 * the selection to T, and the button handlers set DialogResult so ShowDialog reports OK or Cancel.
 */
using System;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Forms.Belatron
{
	public partial class SelectForm : Valtevel.Gui.Forms.PanForm
	{
		public DevComponents.DotNetBar.ListBoxAdv ListBox
		{ get { return listBox; } }

		public String Title
		{
			get { return titleLabel.Text; }
			set { titleLabel.Text = value; }
		}

		public Object SelectedItem
		{ get { return ListBox.SelectedItem; } }

		#region Ctor

		public SelectForm(string title, Object source, Object defaultItem=null)
		{
			InitializeComponent();
			ListBox.DataSource = source;

            // Preselection comes after binding, because the list holds no items before DataSource
            // is set.
            if(defaultItem!=null)
            {
                ListBox.SelectedItem = defaultItem;
            }

			Title = title;
		}
		#endregion

		#region Methods
		#region ShowSelectForm
		public static T Get<T>(string title, Object source, Object defaultItem)
		{
            Object item = null;
			using(SelectForm form = new SelectForm(title, source, defaultItem))
			{
				if(form.ShowDialog() == DialogResult.OK) 
                {
                    item = form.SelectedItem;
				}
			}
            // Unless OK was pressed, item is still null here.
            return (T)item;
		}
		#endregion
		#endregion

		#region Overrides
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
		}
		#endregion

		#region Controls.Events
        void okButtonX_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			this.Close();
		}

        void cancelButtonX_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion
	}
}
