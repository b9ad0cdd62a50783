/*
 * Holds the absolute paths the program reads and writes: five gallery folders and two data files
 * under the user's roaming application-data folder in a ZalleDex subfolder, plus an executable and
 * a phone-model list next to the running program. Each path is built once, when the class is first
 * used, and the static constructor then creates any missing gallery folder so that callers, such
 * as the Java import, can copy into them without checking first.
 */
using System;
using System.Windows.Forms;

namespace RalmeTec.Constantes
{
    public static class kRutasFicheros
    {
        /// <summary>
        /// Directory of the running executable.
        /// </summary>
        public static readonly string kDirectorioAplicacion = System.AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The five gallery folders share the root ApplicationData\ZalleDex\galeria and differ only
        /// in the last segment. Adding a gallery folder also needs a matching check in the static
        /// constructor below, or the folder will not exist on first use.
        /// </summary>
        public static readonly string kDirectorioVideos = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ZalleDex\\galeria\\videos";
        public static readonly string kDirectorioAudios = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ZalleDex\\galeria\\audios";
        public static readonly string kDirectorioImagenes = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ZalleDex\\galeria\\imagenes";
        public static readonly string kDirectorioTextos = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ZalleDex\\galeria\\textos";
        public static readonly string kDirectorioAplicacionesJava = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ZalleDex\\galeria\\aplicaciones_java";
        /// <summary>
        /// Built from kDirectorioAplicacion, which must stay declared above it. Static field
        /// initializers run in text order, so a later declaration would leave it null here and the
        /// result would be just \RegistroZalleDex.exe.
        /// </summary>
        public static readonly string kRutaProgramaRegistroZalleDex = kDirectorioAplicacion + "\\RegistroZalleDex.exe";
        /// <summary>
        /// Unlike the gallery paths, these two files sit directly in the ZalleDex folder. The
        /// constructor creates that folder only as a parent of the gallery folders and never
        /// creates either file.
        /// </summary>
        public static readonly string kRutaFicheroXMLConfiguracion = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ZalleDex\\Configuracion.xml";
        public static readonly string kRutaFicheroBarraProgreso = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ZalleDex\\EstadoBarra.txt";
        /// <summary>
        /// Like the registry program, this resolves to the install folder rather than to per-user
        /// data.
        /// </summary>
        public static readonly string kRutaFicheroModelosTelefono = kDirectorioAplicacion + "\\ModelosTelefono.txt";

        /// <summary>
        /// Runs once, before the first use of any path here, so the gallery folders exist before
        /// any file is copied into them. CreateDirectory also creates the missing ZalleDex and
        /// galeria parents.
        /// </summary>
        static kRutasFicheros()
        {
            //Comprobaciones
            if (System.IO.Directory.Exists(kRutasFicheros.kDirectorioVideos) == false)
                System.IO.Directory.CreateDirectory(kRutasFicheros.kDirectorioVideos);
            if (System.IO.Directory.Exists(kRutasFicheros.kDirectorioAudios) == false)
                System.IO.Directory.CreateDirectory(kRutasFicheros.kDirectorioAudios);
            if (System.IO.Directory.Exists(kRutasFicheros.kDirectorioImagenes) == false)
                System.IO.Directory.CreateDirectory(kRutasFicheros.kDirectorioImagenes);
            if (System.IO.Directory.Exists(kRutasFicheros.kDirectorioTextos) == false)
                System.IO.Directory.CreateDirectory(kRutasFicheros.kDirectorioTextos);
            if (System.IO.Directory.Exists(kRutasFicheros.kDirectorioAplicacionesJava) == false)
                System.IO.Directory.CreateDirectory(kRutasFicheros.kDirectorioAplicacionesJava);
        }
    }
}
