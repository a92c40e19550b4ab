using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Minolor.Tests")]
