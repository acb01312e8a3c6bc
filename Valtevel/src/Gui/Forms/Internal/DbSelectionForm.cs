/*
 * Collects database connection settings in a dialog and tests them. The user picks a system from
 * DbManager.Systems, enters server, catalog and an optional SQL login, and runs a test query. On a
 * successful test, Save stores the entries in ConnProperties and closes the dialog with
 * DialogResult.OK. The nested DbConnectionProps carries those settings. It can be built from
 * entered values or read from a RegistryTree, written out through CfgProperty.Set, and re-tested
 * later without throwing. The form's test and DbConnectionProps.Test both use the SQL-login flag
 * to choose between the two-argument and four-argument CreateConnection overloads.
 */
using System;
using System.ComponentModel;
using Valtevel.Core.Data;
using Valtevel.Tools;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;

namespace Valtevel.Gui.Forms.Internal
{
    public class DbSelectionForm : Form
    {
        private PanelEx panelEx1;
        private LabelX labelX1;
        private CheckBoxX useSqlLoginCheckBoxX;
        private LabelX labelX4;
        private LabelX labelX3;
        private LabelX labelX2;
        private ComboBoxEx systemComboBoxEx;
        private LabelX labelX5;
        private TextBoxX loginTextBoxX;
        private TextBoxX passwordTextBoxX;
        private TextBoxX hostTextBoxX;
        private TextBoxX catalogTextBoxX;
        private ButtonX testButtonX;
        private ButtonX saveButtonX;
        private LabelX testConnectionLabelX;
        private LabelX descriptionLabelX;
        public DbConnectionProps ConnProperties { get; private set; }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets up the same controls as the public constructor, but the description label keeps its
        /// designer text.
        /// </summary>
        private DbSelectionForm()
        {
            InitializeComponent();

            // The combo shows each system's Text property, the DisplayMember set in the designer,
            // while SelectedItem yields the IDbSystem itself.
            systemComboBoxEx.DataSource = DbManager.Systems;
        }

        public DbSelectionForm(string description)
        {
            InitializeComponent();
            descriptionLabelX.Text = description;

            systemComboBoxEx.DataSource = DbManager.Systems;
        }

        /// <summary>
        /// On success the label shows the string returned by the test query. On failure the error
        /// dialog appears and the label keeps its previous text.
        /// </summary>
        private void testButtonX_Click( object sender, EventArgs e ) 
		{
            try 
            {
                string result = this.TestConnection();

                this.testConnectionLabelX.Text = result;
            }
            catch( Exception ex )
            {
                ErrorForm.ShowError( Globals.Translator.Translate( "Unable to connect to the given database!" ), ex );
            }
        }

        /// <summary>
        /// testResult stays null if TestConnection throws or the query returns null, and the dialog
        /// then stays open with ConnProperties unchanged.
        /// </summary>
        private void saveButtonX_Click( object sender, EventArgs e )
        {
            String testResult = null;
            try
            {
                testResult = this.TestConnection();
            }
            catch( Exception ex )
            {
                ErrorForm.ShowError( Globals.Translator.Translate( "Unable to connect to the given database!" ), ex );
            }

            if( testResult != null ) 
            {
                // Only the system's Name is stored; DbConnectionProps.Test later looks this name
                // up in DbManager.SystemsMap.
                IDbSystem selectedDatabase = (IDbSystem) systemComboBoxEx.SelectedItem;
                this.ConnProperties = new DbConnectionProps( selectedDatabase.Name, this.hostTextBoxX.Text, this.catalogTextBoxX.Text, this.loginTextBoxX.Text, this.passwordTextBoxX.Text, this.useSqlLoginCheckBoxX.Checked );

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Exceptions from connecting or querying are not caught here; both button handlers catch
        /// them.
        /// </summary>
        private string TestConnection()
        {
            IDbSystem selectedDatabase = (IDbSystem) this.systemComboBoxEx.SelectedItem;
            IDatabase db;

            // With the box unchecked, the login and password fields are ignored entirely.
            if( this.useSqlLoginCheckBoxX.Checked )
            {
                db = selectedDatabase.CreateConnection( this.hostTextBoxX.Text, this.catalogTextBoxX.Text, this.loginTextBoxX.Text, this.passwordTextBoxX.Text );
            }
            else 
            {
                db = selectedDatabase.CreateConnection( this.hostTextBoxX.Text, this.catalogTextBoxX.Text );
            }

            return (string) db.GetValueByQuery( "SELECT 'Test successful!'" );
        }

        protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbSelectionForm));
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.descriptionLabelX = new DevComponents.DotNetBar.LabelX();
			this.testConnectionLabelX = new DevComponents.DotNetBar.LabelX();
			this.saveButtonX = new DevComponents.DotNetBar.ButtonX();
			this.testButtonX = new DevComponents.DotNetBar.ButtonX();
			this.catalogTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.hostTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.loginTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.passwordTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX5 = new DevComponents.DotNetBar.LabelX();
			this.useSqlLoginCheckBoxX = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.labelX4 = new DevComponents.DotNetBar.LabelX();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.systemComboBoxEx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelEx1.Controls.Add(this.descriptionLabelX);
			this.panelEx1.Controls.Add(this.testConnectionLabelX);
			this.panelEx1.Controls.Add(this.saveButtonX);
			this.panelEx1.Controls.Add(this.testButtonX);
			this.panelEx1.Controls.Add(this.catalogTextBoxX);
			this.panelEx1.Controls.Add(this.hostTextBoxX);
			this.panelEx1.Controls.Add(this.loginTextBoxX);
			this.panelEx1.Controls.Add(this.passwordTextBoxX);
			this.panelEx1.Controls.Add(this.labelX5);
			this.panelEx1.Controls.Add(this.useSqlLoginCheckBoxX);
			this.panelEx1.Controls.Add(this.labelX4);
			this.panelEx1.Controls.Add(this.labelX3);
			this.panelEx1.Controls.Add(this.labelX2);
			this.panelEx1.Controls.Add(this.systemComboBoxEx);
			this.panelEx1.Controls.Add(this.labelX1);
			this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(418, 418);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			// 
			// descriptionLabelX
			// 
            this.descriptionLabelX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.descriptionLabelX.Location = new System.Drawing.Point(12, 12);
			this.descriptionLabelX.Name = "descriptionLabelX";
            this.descriptionLabelX.Size = new System.Drawing.Size(394, 88);
			this.descriptionLabelX.TabIndex = 10;
			this.descriptionLabelX.Text = "Description";
            this.descriptionLabelX.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.descriptionLabelX.WordWrap = true;
			// 
			// testConnectionLabelX
			// 
            this.testConnectionLabelX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.testConnectionLabelX.Location = new System.Drawing.Point(12, 324);
			this.testConnectionLabelX.Name = "testConnectionLabelX";
            this.testConnectionLabelX.Size = new System.Drawing.Size(358, 23);
			this.testConnectionLabelX.TabIndex = 9;
			this.testConnectionLabelX.Text = "Please test the connection before saving!";
			// 
			// saveButtonX
			// 
			this.saveButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.saveButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.saveButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.saveButtonX.Image = global::Valtevel.Properties.Resources.Save_32x32;
            this.saveButtonX.Location = new System.Drawing.Point(314, 360);
			this.saveButtonX.Name = "saveButtonX";
            this.saveButtonX.Size = new System.Drawing.Size(92, 46);
			this.saveButtonX.TabIndex = 8;
			this.saveButtonX.Text = "Save";
			this.saveButtonX.Click += new System.EventHandler(this.saveButtonX_Click);
			// 
			// testButtonX
			// 
			this.testButtonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.testButtonX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.testButtonX.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.testButtonX.Image = global::Valtevel.Properties.Resources.Wifi_32x32;
            this.testButtonX.Location = new System.Drawing.Point(12, 360);
			this.testButtonX.Name = "testButtonX";
            this.testButtonX.Size = new System.Drawing.Size(150, 46);
			this.testButtonX.TabIndex = 7;
			this.testButtonX.Text = "Test connection";
			this.testButtonX.Click += new System.EventHandler(this.testButtonX_Click);
			// 
			// catalogTextBoxX
			// 
            this.catalogTextBoxX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.catalogTextBoxX.BackColor = System.Drawing.Color.White;
            this.catalogTextBoxX.Border.Class = "TextBoxBorder";
            this.catalogTextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.catalogTextBoxX.DisabledBackColor = System.Drawing.Color.White;
			this.catalogTextBoxX.ForeColor = System.Drawing.Color.Black;
			this.catalogTextBoxX.Location = new System.Drawing.Point(93, 167);
			this.catalogTextBoxX.Name = "catalogTextBoxX";
            this.catalogTextBoxX.Size = new System.Drawing.Size(313, 20);
			this.catalogTextBoxX.TabIndex = 3;
			// 
			// hostTextBoxX
			// 
            this.hostTextBoxX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.hostTextBoxX.BackColor = System.Drawing.Color.White;
            this.hostTextBoxX.Border.Class = "TextBoxBorder";
            this.hostTextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.hostTextBoxX.DisabledBackColor = System.Drawing.Color.White;
			this.hostTextBoxX.ForeColor = System.Drawing.Color.Black;
			this.hostTextBoxX.Location = new System.Drawing.Point(93, 138);
			this.hostTextBoxX.Name = "hostTextBoxX";
            this.hostTextBoxX.Size = new System.Drawing.Size(313, 20);
			this.hostTextBoxX.TabIndex = 2;
			// 
			// loginTextBoxX
			// 
            this.loginTextBoxX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.loginTextBoxX.BackColor = System.Drawing.Color.White;
            this.loginTextBoxX.Border.Class = "TextBoxBorder";
            this.loginTextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.loginTextBoxX.DisabledBackColor = System.Drawing.Color.White;
			this.loginTextBoxX.ForeColor = System.Drawing.Color.Black;
			this.loginTextBoxX.Location = new System.Drawing.Point(110, 237);
			this.loginTextBoxX.Name = "loginTextBoxX";
            this.loginTextBoxX.Size = new System.Drawing.Size(296, 20);
			this.loginTextBoxX.TabIndex = 5;
			this.loginTextBoxX.WatermarkText = "Login";
			// 
			// passwordTextBoxX
			// 
            this.passwordTextBoxX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.passwordTextBoxX.BackColor = System.Drawing.Color.White;
            this.passwordTextBoxX.Border.Class = "TextBoxBorder";
            this.passwordTextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.passwordTextBoxX.DisabledBackColor = System.Drawing.Color.White;
			this.passwordTextBoxX.ForeColor = System.Drawing.Color.Black;
			this.passwordTextBoxX.Location = new System.Drawing.Point(110, 266);
			this.passwordTextBoxX.Name = "passwordTextBoxX";
            this.passwordTextBoxX.PasswordChar = '*';
            this.passwordTextBoxX.Size = new System.Drawing.Size(296, 20);
			this.passwordTextBoxX.TabIndex = 6;
			this.passwordTextBoxX.WatermarkText = "Password";
			// 
			// labelX5
			// 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX5.Location = new System.Drawing.Point(29, 263);
			this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(75, 23);
			this.labelX5.TabIndex = 6;
			this.labelX5.Text = "Password: ";
			// 
			// useSqlLoginCheckBoxX
			// 
            this.useSqlLoginCheckBoxX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.useSqlLoginCheckBoxX.Checked = true;
            this.useSqlLoginCheckBoxX.CheckState = System.Windows.Forms.CheckState.Checked;
			this.useSqlLoginCheckBoxX.CheckValue = "Y";
            this.useSqlLoginCheckBoxX.Location = new System.Drawing.Point(12, 193);
			this.useSqlLoginCheckBoxX.Name = "useSqlLoginCheckBoxX";
            this.useSqlLoginCheckBoxX.Size = new System.Drawing.Size(358, 35);
			this.useSqlLoginCheckBoxX.TabIndex = 4;
			this.useSqlLoginCheckBoxX.Text = "Use SQL Login";
			// 
			// labelX4
			// 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX4.Location = new System.Drawing.Point(29, 234);
			this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(75, 23);
			this.labelX4.TabIndex = 4;
			this.labelX4.Text = "Login: ";
			// 
			// labelX3
			// 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX3.Location = new System.Drawing.Point(12, 164);
			this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(75, 23);
			this.labelX3.TabIndex = 3;
			this.labelX3.Text = "Catalog: ";
			// 
			// labelX2
			// 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Location = new System.Drawing.Point(12, 135);
			this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(75, 23);
			this.labelX2.TabIndex = 2;
			this.labelX2.Text = "Server: ";
			// 
			// systemComboBoxEx
			// 
            this.systemComboBoxEx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.systemComboBoxEx.DisplayMember = "Text";
			this.systemComboBoxEx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.systemComboBoxEx.ForeColor = System.Drawing.Color.Black;
			this.systemComboBoxEx.FormattingEnabled = true;
            this.systemComboBoxEx.ItemHeight = 14;
			this.systemComboBoxEx.Location = new System.Drawing.Point(93, 109);
			this.systemComboBoxEx.Name = "systemComboBoxEx";
            this.systemComboBoxEx.Size = new System.Drawing.Size(313, 20);
			this.systemComboBoxEx.TabIndex = 1;
			// 
			// labelX1
			// 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(12, 106);
			this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
			this.labelX1.TabIndex = 0;
			this.labelX1.Text = "System: ";
			// 
			// DbSelectionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 418);
			this.Controls.Add(this.panelEx1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DbSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Connect to database";
            this.TopMost = true;
			this.panelEx1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

        /// <summary>
        /// Setters are private, so values are fixed once either constructor has run.
        /// </summary>
        public class DbConnectionProps
        {
            public string DbSystem { get; private set; }
            public string Host { get; private set; }
            public string Catalog { get; private set; }
            public string User { get; private set; }
            public string Passwort { get; private set; }
            public bool UseSqlAuthentification { get; private set; }


            public DbConnectionProps(  string system, string host, string catalog, string user, string password, bool useSqlAuth )
            {
                this.DbSystem = system;
                this.Host = host;
                this.Catalog = catalog;
                this.User = user;
                this.Passwort = password;
                this.UseSqlAuthentification = useSqlAuth;
            }

            /// <summary>
            /// Each string key falls back to null when absent. The password is read as bytes and
            /// passed through StringTools.Decrypt.
            /// </summary>
            public DbConnectionProps( RegistryTree registry )
            {
                this.DbSystem = (string) registry.Read( "DbSystem", null );
                this.Host = (string) registry.Read( "DbHost", null );
                this.Catalog = (string) registry.Read( "DbCatalog", null );
                this.User = (string) registry.Read( "DbUser", null );
                this.Passwort = StringTools.Decrypt( registry.ReadBytes( "DbPassword" ) );
                // Only the exact stored string "True" enables SQL authentication, so a missing key
                // or "true" gives false.
                this.UseSqlAuthentification = ((string) registry.Read( "DbUseSqlAuth", null )) == "True";
            }

            /// <summary>
            /// Writes six values under the "database" section for the given ident. The catalog goes
            /// under the key "database", and the flag is written as "1" or "0", not the "True" form
            /// the registry constructor reads.
            /// </summary>
            public void Save( string ident, bool userMayOverride )
            {
                Core.Model.CfgProperty.Set( "database", ident, "system", this.DbSystem, userMayOverride );
                Core.Model.CfgProperty.Set( "database", ident, "host", this.Host, userMayOverride );
                Core.Model.CfgProperty.Set( "database", ident, "database", this.Catalog, userMayOverride );
                Core.Model.CfgProperty.Set( "database", ident, "user", this.User, userMayOverride );
                Core.Model.CfgProperty.Set( "database", ident, "password", this.Passwort, userMayOverride );
                Core.Model.CfgProperty.Set( "database", ident, "useSqlAuth", this.UseSqlAuthentification ? "1" : "0", userMayOverride );
            }

            /// <summary>
            /// Returns false instead of throwing for any failure, including a DbSystem name missing
            /// from SystemsMap, and logs catalog@host with the exception. Only reaching connOk =
            /// true matters; the query's value is discarded.
            /// </summary>
            public bool Test()
            {
                bool connOk = false;

                try
                {
                    IDbSystem system = DbManager.SystemsMap[this.DbSystem];
                    IDatabase db = null;
                    if( this.UseSqlAuthentification )
                    {
                        db = system.CreateConnection( this.Host, this.Catalog, this.User, this.Passwort );
                    }
                    else
                    {
                        db = system.CreateConnection( this.Host, this.Catalog );
                    }

                    string testValue = (string) db.GetValueByQuery( "SELECT 'Connection successful!'" );
                    connOk = true;
                }
                catch( Exception ex )
                {
                    Globals.Logger.Error( "Unable to connect to database " + this.Catalog + "@" + this.Host + ": " + ex.Message );
                    Globals.Logger.LogException( ex );
                }

                return connOk;
            }

        }


    }
}
