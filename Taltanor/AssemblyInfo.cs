using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ElneRio")]
[assembly: InternalsVisibleTo("CalvoBex")]
[assembly: InternalsVisibleTo("Tests")]
