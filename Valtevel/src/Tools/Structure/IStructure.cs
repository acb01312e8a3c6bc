/*
 * Reads values from a source string, optionally with a default, and lists the child structures.
 */
using System.Collections.Generic;

namespace Valtevel.Tools.Structure
{
    public interface IStructure
    {
        string GetValue(string source);
        string GetValue(string source, string defaultValue);
        List<IStructure> GetChildren(string source);
    } 
}
