/*
 * Links a persistent object to an owning organisation and decides whether the current session's
 * organisation may see it. IsAccessible first honours a switch on the data manager. It then loads
 * the organisation from the stored organisationId if it is unset and the object is unresolved.
 * Last, it applies the table's access mode.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Valtevel.Core.Data;
using Valtevel.Core.Model;

namespace Valtevel.Core.Data {
    public class MultiClientObject : PersistentObject {

        #region Properties

        [DbReference(MyField = "organisationId", ToField = "id", DataManager = "Pan")]
		public virtual Organisation Organisation { get; set; }

		[PanInfoProperty(AllowExchange = false)]
        public override bool IsAccessible {
            get {

				if (DataManager.DisbaleMultiClientAccessCheck) {
					return true;
                }

                // The loaded organisation is assigned to the property, so later reads skip this
                // lookup. A null or DBNull id leaves it null, which makes the object accessible
                // below.
                if(Organisation == null && !IsResolved && PersistentValues.ContainsKey("organisationId")) {
					object organisationId = PersistentValues["organisationId"];
					if (organisationId != null && !(organisationId is DBNull)) {
						Organisation = Globals.DataManager.Get<Organisation>(PersistentValues["organisationId"]);
					}
				}

                if(AccessMode == AccessMode.ChildrenHaveAccess) {
                    // Like the parent branch, this checks Globals.Organisation for null
                    // before use.
                    return Organisation == null || ((Globals.Organisation != null) && Globals.Organisation.ChildOf(Organisation.Id));
                } else if(AccessMode == AccessMode.ParentHasAccess) {
                    return Organisation == null || ((Globals.Organisation != null) && Globals.Organisation.Owns(Organisation.Id));
                } else {
                    return Organisation == null || (Organisation == Globals.Organisation);
                }
            }
        }

        /// <summary>
        /// Taken from the table metadata of the object's persistent type unless a subclass
        /// overrides it.
        /// </summary>
        public virtual AccessMode AccessMode {
            get {
                return PersistentType.DbTable.AccessMode;
            }
        }
        #endregion
    }
}
