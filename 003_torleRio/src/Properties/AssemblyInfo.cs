using System.Reflection;

// The player's version, which its About window shows (3.1.3, as its sources are named, like the editor's).
[assembly: AssemblyVersion("3.1.3.0")]
