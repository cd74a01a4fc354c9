using System.Runtime.CompilerServices;

// The tests reach the chat controls of a conversation.
[assembly: InternalsVisibleTo("Tests")]
