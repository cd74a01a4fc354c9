// The dialogs' constructors are internal (their editor is missing); the example tests open them.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
