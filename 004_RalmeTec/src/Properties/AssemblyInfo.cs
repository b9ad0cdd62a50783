using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("RalmeTec")]
[assembly: AssemblyDescription("ZalleDex: envío de campañas por Bluetooth")]
[assembly: AssemblyCompany("TaldeFen")]
[assembly: AssemblyProduct("ZalleDex")]
[assembly: ComVisible(false)]

// Build y Revision los pone el compilador (días desde 2000 y segundos/2 del día): Ayuda -> Versión saca de ellos la fecha
[assembly: AssemblyVersion("1.0.*")]

[assembly: InternalsVisibleTo("RalmeTecTests")]
