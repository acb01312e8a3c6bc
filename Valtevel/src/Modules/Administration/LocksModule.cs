using Valtevel.Core.Model;
using Valtevel.Gui.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Valtevel.Modules.Administration {
    public partial class LocksModule : PanModule {
        #region Properties

        public string Filter {
            get {
                return "1 = 1";
            }
        }

        public List<ObjectLock> SelectedLocks {
            get {
                return locksPanDataGridView.GetSelectedObjects<ObjectLock>();
            }
        }

        #endregion Properties

        #region Constructors

        public LocksModule() : base() {
            this.InitializeComponent();
        }

        public LocksModule(PanTree tree) : base(tree) {
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        public override void RefreshModule() {
            if (this.IsActiveModule) {
                base.RefreshModule();

                locksPanDataGridView.SetData<ObjectLock>(
                    this.DataManager,
                    this.DataManager.GetWhere<ObjectLock>(this.Filter),
                    l => new Dictionary<object, PanColumnInfo>()
                    {
                        { l.User.DisplayName, new PanTextBoxColumnInfo("Benutzername") },
                        { l.User.IsOnlineFormatted, new PanTextBoxColumnInfo("Online") },
                        { l.ObjDataManager, new PanTextBoxColumnInfo("DataManager") },
                        { l.PersistentObject, new PanTextBoxColumnInfo("Objekt") },
                        { l.ObjType, new PanTextBoxColumnInfo("Typ") },
                        { l.PrimaryKey, new PanTextBoxColumnInfo("Primärschlüssel") },
                        { l.LockDateFormatted, new PanTextBoxColumnInfo("Datum") },
                        { l.AgeFormatted, new PanTextBoxColumnInfo("Alter") },
                        { l.LockUntilFormatted, new PanTextBoxColumnInfo("Gesperrt bis") }
                    }
                );

                this.RefreshButtons();
            }
        }

        public void RefreshButtons() {
            this.releaseLockButtonItem.Enabled = (this.SelectedLocks.Count > 0);
        }

        public void ReleaseLocks(List<ObjectLock> objectLocks) {
            if (objectLocks.Count > 0) {
                if (Globals.Ask(
                    objectLocks.Count > 1 ? "Sperren aufheben?" : "Sperre aufheben?",
                    objectLocks.Count > 1 ? "Wollen Sie wirklich <strong>" + objectLocks.Count + "</strong> Sperren aufheben?" : ObjectLock.Describe(objectLocks.First()) + " Wollen Sie die Sperre aufheben?", "Yes", "No", false)) {
                    foreach (ObjectLock objectLock in objectLocks) {
                        objectLock.Unlock();
                    }
                }

                this.RefreshModule();
            }
        }

        private void refreshButtonItem_Click(object sender, EventArgs e) {
            this.Loading = true;
            this.RefreshModule();
            this.Loading = false;
        }

        private void locksPanDataGridView_SelectedObjectChanged(object o, EventArgs e) {
            this.RefreshButtons();
        }

        private void releaseLockButtonItem_Click(object sender, EventArgs e) {
            ReleaseLocks(this.SelectedLocks);
        }

        private void ModuleTree_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e) {
            this.RefreshModule();
        }

        #endregion Methods
    }
}
