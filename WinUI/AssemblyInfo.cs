using System.Reflection;

[assembly: AssemblyTitle("WinUI")]
[assembly: AssemblyProduct("WinUI")]
[assembly: AssemblyVersion("12.6.0.0")]
[assembly: AssemblyFileVersion("12.6.0.0")]
