#region Using directives

using System.Reflection;
using System.Runtime.CompilerServices;

#endregion


// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
//
[assembly:AssemblyTitle("ShowGui")]
[assembly:AssemblyCompany("MyCompanyName")]
[assembly:AssemblyProduct("MasterOpcServer")]
[assembly:AssemblyCopyright("Copyright © Fenvovo Technologies 2010")]
[assembly: AssemblyVersion("5.1.1889.22098")]
[assembly: AssemblyFileVersion("5.1.0.0")]
