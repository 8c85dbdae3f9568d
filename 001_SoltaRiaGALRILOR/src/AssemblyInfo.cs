using System.Reflection;

[assembly: AssemblyTitle("galrilor")]
[assembly: AssemblyVersion("1.9.1.0")]
