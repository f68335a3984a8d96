using System.Reflection;

// The product name forms the registry path (SOFTWARE\Pelrebex Technologies\<Product>), the
// single-instance mutex name and the window captions.
[assembly: AssemblyTitle("DAvE3GUI")]
[assembly: AssemblyDescription("DAvE Drive main program")]
[assembly: AssemblyCompany("Pelrebex Technologies")]
[assembly: AssemblyProduct("DAvE Drive")]
[assembly: AssemblyCopyright("Copyright © Pelrebex Technologies")]
[assembly: AssemblyVersion("3.0.0.0")]
[assembly: AssemblyFileVersion("3.0.0.0")]
