using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("galrilor")]
[assembly: AssemblyDescription("Electronic Media")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Contoso Labs")]
[assembly: AssemblyProduct("galrilor")]
[assembly: AssemblyCopyright("Copyright ©  2007-2012")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: AssemblyVersion("1.9.1.0")]
[assembly: AssemblyFileVersion("1.9.1.0")]
[assembly: InternalsVisibleTo("GALRILOR.Tests")]


[assembly: ThemeInfo(
    ResourceDictionaryLocation.None, //where theme specific resource dictionaries are located
                                     //(used if a resource is not found in the page, 
                                     // or application resource dictionaries)
    ResourceDictionaryLocation.SourceAssembly //where the generic resource dictionary is located
                                              //(used if a resource is not found in the page, 
                                              // app, or any theme specific resource dictionaries)
    )]
