namespace Valtevel.Tools.Syntax
{
    public partial class YamlObject : ISymbol
    {
    }
}
