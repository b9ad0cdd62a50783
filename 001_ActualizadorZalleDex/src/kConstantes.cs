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
            kDirectorioRaiz = System.IO.Path.GetDirectoryName(System.Environment.CommandLine.Replace("\"", ""));
            kDirectorioApplications = System.IO.Path.GetDirectoryName(System.Environment.CommandLine.Replace("\"", "")) + "\\..\\";
            kDirectorioTemporales = System.IO.Path.GetDirectoryName(System.Environment.CommandLine.Replace("\"", "")) + "\\tmp\\";
            kRutaFicheroConfiguracion = System.IO.Path.GetDirectoryName(System.Environment.CommandLine.Replace("\"", "")) + "\\config.xml";
            kRutaFicheroLogs = System.IO.Path.GetDirectoryName(System.Environment.CommandLine.Replace("\"", "")) + "\\logActualizador.log";
            kRutaFicheroNotificacionActualizaciones = kDirectorioRaiz + "\\actualizaciones.xml";
        }
    }
}
