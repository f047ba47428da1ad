using System;
using System.Reflection;

[assembly: CLSCompliant(true)]
[assembly: AssemblyCompany("medo")]
[assembly: AssemblyCopyright("Copyright © medo 2013")]
[assembly: AssemblyProduct("evmevio")]
[assembly: AssemblyVersion("2.5.0.0")]
[assembly: AssemblyFileVersion("2.5.0.0")]
[assembly: AssemblyInformationalVersion("2.5.0.0")]
