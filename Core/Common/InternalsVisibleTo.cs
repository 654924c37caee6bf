// The tests reload Preferences and the "done once" keys from disk, as a new start does.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
