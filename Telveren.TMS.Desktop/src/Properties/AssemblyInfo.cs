using System.Runtime.CompilerServices;

// The tests begin behind the licence check: they set the licence's flags through its internal setters.
[assembly: InternalsVisibleTo("TMS.Tests")]
