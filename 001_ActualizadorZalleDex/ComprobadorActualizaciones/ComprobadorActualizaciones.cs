/*
 * Waits for each application listed in the configuration file to stop running, then moves each of
 * its pending files to their destinations and logs every move. Once all applications are handled,
 * it deletes the configuration and notification files so that nothing remains pending.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ActualizadorZalleDex.ParseoXML;
using ActualizadorZalleDex.Utilidad;

namespace ActualizadorZalleDex
{
    /// <summary>
    /// ZalleDex lo lanza desde la carpeta del actualizador antes de cerrarse: aplica los movimientos pendientes de config.xml.
    /// </summary>
    static class ComprobadorActualizaciones
    {
        static void Main()
        {
            kConstantes kConst = new kConstantes();
            SystemLog.SystemLog logActualizador = new SystemLog.SystemLog(kConst.kRutaFicheroLogs);
            XMLActualizaciones xmlActualizaciones = new XMLActualizaciones();

            xmlActualizaciones.LoadFromFile(kConst.kRutaFicheroConfiguracion, "");
            foreach (KeyValuePair<string, List<AccionActualizacion>> app in xmlActualizaciones.listaAplicacionesYAcciones)
            {
                // Espera a que la aplicación termine de cerrarse
                while (Procesos.ProcesoEnEjecucion(xmlActualizaciones.listaAplicacionesProcesosSensibles[app.Key]))
                {
                    // Polls every half second with no time limit, so this waits as long as the
                    // process keeps running.
                    Thread.Sleep(500);
                }
                foreach (AccionActualizacion accion in app.Value)
                {
                    // File.Copy fails when the destination folder is missing, so the folder is
                    // created first.
                    Directory.CreateDirectory(Path.GetDirectoryName(accion.destino));
                    // Copying with overwrite and then deleting the source replaces any existing
                    // destination file. The source is removed only after the copy succeeds.
                    File.Copy(accion.fuente, accion.destino, true);
                    File.Delete(accion.fuente);
                    logActualizador.InsertLineLogError("Movemos un archivo de " + accion.fuente + " a " + accion.destino);
                }
            }
            // Ya no quedan actualizaciones pendientes
            File.Delete(kConst.kRutaFicheroConfiguracion);
            File.Delete(kConst.kRutaFicheroNotificacionActualizaciones);
        }
    }
}
