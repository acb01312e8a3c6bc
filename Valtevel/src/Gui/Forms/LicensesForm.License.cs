/*
 * Models one license entry for the licenses form: a name, a text file read on demand, and nested
 * child entries.
 */
using Valtevel.Core.Data;
using System.Collections.Generic;
using System.IO;

namespace Valtevel.Gui.Forms
{
    public partial class LicensesForm
    {
        [DbTable(Name = "_NO_TBL_License")]
        public class License : PersistentObject
        {
            static public int Counter = 0;

            [DbPrimaryKey]
            public int Id { get; set; }

            public string Name { get; set; }
            public string File { get; set; }

            /// <summary>
            /// Rereads the file on each access; the path is the working directory, a backslash,
            /// then File.
            /// </summary>
            public string Content => System.IO.File.ReadAllText(Globals.WorkingDirectory + @"\" + File);

            public string Description { get; set; }

            public List<License> Licenses { get; set; } = new List<License>();

            public License()
            {
                // Each new entry takes the next value of the shared static counter, starting at 0.
                Id = Counter++;
            }

            /// <summary>
            /// Save and Delete are empty, so entries are never persisted.
            /// </summary>
            public override void Save(int depth = 0) { }

            public override void Delete() { }
        }
    }
}
