using System.Runtime.CompilerServices;

// The tests reach the session mutex, which the program keeps internal.
[assembly: InternalsVisibleTo("Enterprise.Tests")]
