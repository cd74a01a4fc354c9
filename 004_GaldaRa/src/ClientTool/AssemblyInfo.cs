using System.Runtime.CompilerServices;

// The tests drive the tray program from inside.
[assembly: InternalsVisibleTo("Tests")]
