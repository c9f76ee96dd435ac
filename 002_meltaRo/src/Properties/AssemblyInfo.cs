using System.Reflection;

// The editor's version, which its version check compares with the one the vendor's server names (3.1.3, as its sources are named).
[assembly: AssemblyVersion("3.1.3.0")]
