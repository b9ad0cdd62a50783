using System;
using System.Diagnostics;
using System.IO;

namespace RalmeTec
{
    public static class Utilidades
    {
        /// <summary>
        /// Indica si hay al menos unaCantidad procesos en ejecución con esa imagen
        /// </summary>
        public static bool ProcesoEnEjecucion(string nombreImagenProceso, int unaCantidad)
        {
            int cantidad = 0;
            string _nombreImagenProceso = nombreImagenProceso.ToLower();

            foreach (Process proceso in Process.GetProcesses())
            {
                try
                {
                    string modulo = proceso.MainModule.ModuleName.ToLower();
                    // Under Mono the module is the runtime (mono-sgen): then the image is the assembly on its command line.
                    if (modulo == _nombreImagenProceso
                        || (modulo.StartsWith("mono") && Array.Exists(File.ReadAllText("/proc/" + proceso.Id + "/cmdline").Split('\0'), a => Path.GetFileName(a).ToLower() == _nombreImagenProceso)))
                        cantidad++;
                }
                catch (Exception)
                {
                    // Sin acceso a su módulo principal (otra arquitectura u otros permisos): cuenta su nombre de proceso
                    try
                    {
                        if (proceso.ProcessName.ToLower() == Path.GetFileNameWithoutExtension(_nombreImagenProceso))
                            cantidad++;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return cantidad >= unaCantidad;
        }

        /// <summary>
        /// Devuelve la ruta sin extensión de un fichero que aún no existe con ninguna extensión en
        /// la misma carpeta: la dada, o la dada seguida de _1, _2...
        /// </summary>
        public static string GenerarNombreFichero(string rutaBase)
        {
            string sinExtension = rutaBase.Substring(0, rutaBase.Length - Path.GetExtension(rutaBase).Length);
            string directorio = Path.GetDirectoryName(sinExtension);
            string resultado = sinExtension;

            for (int i = 1; Directory.Exists(directorio) && Directory.GetFiles(directorio, Path.GetFileName(resultado) + ".*").Length > 0; i++)
                resultado = sinExtension + "_" + i;

            return resultado;
        }

        /// <summary>
        /// Borra los ficheros rutaSinExtension.* de un recurso importado y sus filas.
        /// </summary>
        public static void BorrarRecursoImportado(string rutaSinExtension, int idRecurso)
        {
            foreach (string fichero in Directory.GetFiles(Path.GetDirectoryName(rutaSinExtension), Path.GetFileName(rutaSinExtension) + ".*"))
                File.Delete(fichero);
            new Datasets.DsActualizacionDesdeCentralTableAdapters.QueriesTableAdapter().BorrarRecurso(idRecurso);
        }
    }
}
