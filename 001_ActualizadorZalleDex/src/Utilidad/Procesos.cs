using System;
using System.Diagnostics;

namespace ActualizadorZalleDex.Utilidad
{
    public static class Procesos
    {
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
                    if (proceso.MainModule.ModuleName.ToLower() == _nombreImagenProceso)
                    {
                        enEjecucion = true;
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }

            return enEjecucion;
        }
    }
}
