/*
 * Stores a named algorithm's text as a database row and runs it on strings. Create makes a new
 * record through the "PAN" data manager and fills it in; Execute passes the name, the stored text
 * and the input to PanCompiler.Eval.
 */
using Valtevel.Core.Data;
using Valtevel.Tools;

namespace Valtevel.Core.Search
{
    [DbTable(Name = "searchequivalencealgorithms")]
    public class SearchEquivalenceAlgorithm:PersistentObject
    {
        public static SearchEquivalenceAlgorithm Create(string name, string algorithm)
        {
            var result = DataManager.GetInstance("PAN")
                .Create<SearchEquivalenceAlgorithm>(true);
            result.Name = name;
            result.Algorithm = algorithm;
            return result;
        }

        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public string Algorithm { get; set; }

        public string Execute(string str)
        {
            // The cast throws if Eval returns a value that is not a string; a null result comes
            // back as null.
            return (string)PanCompiler.Eval(Name, Algorithm, str);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
