using System;
using System.Diagnostics;
using System.IO;

namespace ActualizadorZalleDex.Utilidad
{
    public static class Procesos
    {
        /// <summary>
        /// Compares without regard to case against the module file name, extension included, for
        /// example "app.exe". It stops at the first match.
        /// </summary>
        public static bool ProcesoEnEjecucion(String nombreImagenProceso)
        {
            bool enEjecucion = false;
            Process[] procesos;
            string _nombreImagenProceso = nombreImagenProceso.ToLower();

            procesos = Process.GetProcesses();

            foreach (Process proceso in procesos)
            {
                try
                {
                    // MainModule throws for processes this user cannot inspect. Those processes
                    // fall through to the name check in the catch.
                    string modulo = proceso.MainModule.ModuleName.ToLower();
                    // Under Mono the module is the runtime (mono-sgen): then the image is the assembly on its command line.
                    if (modulo == _nombreImagenProceso
                        || (modulo.StartsWith("mono") && Array.Exists(File.ReadAllText("/proc/" + proceso.Id + "/cmdline").Split('\0'), a => Path.GetFileName(a).ToLower() == _nombreImagenProceso)))
                    {
                        enEjecucion = true;
                        break;
                    }
                }
                catch (Exception)
                {
                    // Sin acceso a su módulo principal (otra arquitectura u otros permisos): cuenta su nombre de proceso
                    try
                    {
                        // ProcessName has no extension, so the comparison drops it from the
                        // searched name. The empty catch skips processes that exit or deny access
                        // meanwhile.
                        if (proceso.ProcessName.ToLower() == Path.GetFileNameWithoutExtension(_nombreImagenProceso))
                        {
                            enEjecucion = true;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return enEjecucion;
        }
    }
}
