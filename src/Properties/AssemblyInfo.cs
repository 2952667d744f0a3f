using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("POS.Tests")]
