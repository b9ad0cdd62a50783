/*
 * Builds the updater's fixed paths from the directory of the assembly that holds this class,
 * joining the parts with backslashes.
 */
using System;

namespace ActualizadorZalleDex
{
    public class kConstantes
    {
        public readonly string kDirectorioRaiz;
        public readonly string kDirectorioApplications;
        public readonly string kDirectorioTemporales;
        public readonly string kRutaFicheroConfiguracion;
        public readonly string kRutaFicheroLogs;
        public readonly string kRutaFicheroNotificacionActualizaciones;

        public kConstantes() 
        {
            kDirectorioRaiz = System.IO.Path.GetDirectoryName(typeof(kConstantes).Assembly.Location);
            // The parent folder is reached through an unnormalised \..\ suffix. For example, an
            // assembly in C:\Z\Act gives C:\Z\Act\..\, and temporary files go to C:\Z\Act\tmp\.
            kDirectorioApplications = System.IO.Path.GetDirectoryName(typeof(kConstantes).Assembly.Location) + "\\..\\";
            kDirectorioTemporales = System.IO.Path.GetDirectoryName(typeof(kConstantes).Assembly.Location) + "\\tmp\\";
            kRutaFicheroConfiguracion = System.IO.Path.GetDirectoryName(typeof(kConstantes).Assembly.Location) + "\\config.xml";
            kRutaFicheroLogs = System.IO.Path.GetDirectoryName(typeof(kConstantes).Assembly.Location) + "\\logActualizador.log";
            kRutaFicheroNotificacionActualizaciones = kDirectorioRaiz + "\\actualizaciones.xml";
        }
    }
}
