/*
 * Adds an owning organisation to a revisionable object and grants access by comparing that
 * organisation with Globals.Organisation.
 */
using Valtevel.Core.Model;
using System;

namespace Valtevel.Core.Data {
    public class RevisionableMultiClientObject : RevisionableObject {
        [DbReference(MyField = "organisationId", ToField = "id", DataManager = "Pan")]
        public virtual Organisation Organisation { get; set; }

        [PanInfoProperty(AllowExchange = false)]
        public override bool IsAccessible {
            get {
                if(DataManager.DisbaleMultiClientAccessCheck) {
                    return true;
                }
                if(Organisation == null && !IsResolved) {
                    if(PersistentValues.ContainsKey("organisationId")) {
                        var c = PersistentValues["organisationId"];
                        if(c != null && !(c is DBNull)) {
                            Organisation = Globals.DataManager.Get<Organisation>(PersistentValues["organisationId"]);
                        }
                    }
                }
                switch(AccessMode) {
                    case AccessMode.ChildrenHaveAccess:
                        return Organisation == null || (Globals.Organisation != null && Globals.Organisation.ChildOf(Organisation.Id));
                    case AccessMode.ParentHasAccess:
                        return Organisation == null || (Globals.Organisation != null && Globals.Organisation.Owns(Organisation.Id));
                }
                return Organisation == null || Organisation == Globals.Organisation;
            }
        }

        /// <summary>
        /// Read from the table metadata, so every row of a table shares one mode.
        /// </summary>
        public virtual AccessMode AccessMode {
            get {
                return PersistentType.DbTable.AccessMode;
            }
        }

    }
}
