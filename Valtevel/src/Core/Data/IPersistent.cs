using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace Valtevel.Core.Data
{
    /// <summary>
    /// Contract for an object stored in the database: its key, current values, related lists and
    /// load state.
    /// </summary>
    public interface IPersistent
    {
        #region Attributes

        /// <summary>
        /// Condition text that selects this object by its primary key.
        /// </summary>
        string PrimaryWhere { get; }

        PrimaryKey PrimaryKey { get; }

        Dictionary<string, object> PersistentValues { get; }

        Dictionary<string, Type> PersistentTypes { get; }

        /// <summary>
        /// Related objects, grouped by list; each list is filled by ResolveList or
        /// ResolveRelations.
        /// </summary>
        Dictionary<DbList, List<object>> PersistentLists { get; set; }

        bool Deleted { get; set; }

        bool IsPersistent { get; set; }

        bool ForceUpdate { get; set; }

        /// <summary>
        /// Read-only, so it can only be derived from the stored values.
        /// </summary>
        bool IsDirty { get; }

        bool IsResolved { get; }

        bool MayDelete { get; }

        bool HasGeneratedValue { get; }

        bool IsInitialized { get; }

        Image Image_16x16 { get; }

        Image Image_32x32 { get; }

        bool IsAccessible { get; }

        bool IsAccessDeniedObject { get; set; }

        bool IsMissingRefObject { get; set; }

        DataManager DataManager { get; set; }

        PersistentType PersistentType { get; }

        /// <summary>
        /// Identifies the transaction that loaded the object; Init receives it as tId.
        /// </summary>
        long TransactionId { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Init a persistent by a datarow
        /// </summary>
        /// <param name="dataManager">The datamanager</param>
        /// <param name="row">The datarow</param>
        /// <param name="tId">Transaction-ID</param>
        void Init(DataManager dataManager, DataRow row, long tId, QueryInfo info = null);

        /// <summary>
        /// Resolve the relation to other persistents
        /// </summary>
        /// <param name="forceResolve">Force resolve also if already once resolved</param>
        void ResolveRelations(bool forceResolve = false);

        /// <summary>
        /// Resolve a specific list
        /// </summary>
        /// <param name="list">The list ident to resolve</param>
        void ResolveList(string list);

        /// <summary>
        /// Called when the finishes the initializing. Can be used to validate or fill other values
        /// </summary>
        void AfterCreate();

        /// <summary>
        /// Delete the persistent
        /// </summary>
        void Delete();

        /// <summary>
        /// Save the persistent in the database
        /// </summary>
        /// <param name="depth">Depth of the auto saving connected objects.</param>
        void Save(int depth = 0);

        /// <summary>
        /// Refresh the persistent.
        /// </summary>
        /// <param name="refreshRelations">Update also relations or only that actual one</param>
        void Refresh(bool refreshRelations = true);

        /// <summary>
        /// Get the persistent value as object
        /// 
        /// This is helpfull, when you want only to get the persistents value, just the reference or 
        /// relation for your custom object. You will can also kick of the "m_"
        /// </summary>
        /// <param name="ident">Ident of the value which has to be returnd in the object representation</param>
        /// <returns>The object representing the value</returns>
        object GetPersistentValue(string ident);

        #endregion

    }
}
