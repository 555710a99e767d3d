using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: CLSCompliant(true)]

[assembly: AssemblyCompanyAttribute("")]
[assembly: AssemblyConfigurationAttribute("")]
[assembly: AssemblyCopyrightAttribute("Copyright 2018")]
[assembly: AssemblyFileVersionAttribute("0.0.0.0")]
[assembly: AssemblyProductAttribute("Solution1")]
[assembly: AssemblyVersionAttribute("0.0.0.0")]
[assembly: ComVisible(false)]
