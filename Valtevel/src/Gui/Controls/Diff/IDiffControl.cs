/*
 * Contract for a diff view: the file types it handles, and a method taking an original and a
 * patch, each as a name plus a stream.
 */
using System.Collections.Generic;
using System.IO;

namespace Valtevel.Gui.Controls.Diff
{
    public interface IDiffControl
    {
        List<string> SupportedTypes { get; }

        void Process(string originalFileName, Stream originalStream, string patchFileName, Stream patchStream);
    }
}
