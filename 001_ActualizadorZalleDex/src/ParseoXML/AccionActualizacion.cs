/*
 * Holds one update action read from an XML node: its kind (download or move), its source,
 * destination and MD5 key. CargarAccion fills the fields from the node's children. For move
 * actions it also roots the destination under a base directory, and RutaDentroDeDirectorio rejects
 * any destination that would resolve outside that directory.
 */
using System;
using System.IO;
using System.Xml;

namespace ActualizadorZalleDex.ParseoXML
{
    public class AccionActualizacion
    {
        public ETipoAccion tipoAccion;
        public string fuente;
        public string destino;
        public string claveMD5;

        /// <summary>
        /// A node that lacks a tag keeps these defaults, so a node with no recognised tipo is
        /// treated as a download.
        /// </summary>
        public AccionActualizacion() 
        {
            tipoAccion = ETipoAccion.Download;
            fuente = "";
            destino = "";
            claveMD5 = "";
        }

        public void CargarAccion(XmlNode unNodoAccion, String rutaRaiz)
        {
            // The flag is set during the scan and applied only after the loop, so the tipo tag may
            // come before or after destino. An unrecognised tipo value leaves both the type and
            // the flag unchanged.
            bool itsRelativeFilePath = false;

            foreach (XmlNode unNodo in unNodoAccion.ChildNodes)
            {
                switch (unNodo.Name)
                {
                    case kConstantesParseoXML.kEtqTipoAccion:
                        switch (unNodo.InnerText)
                        {
                            case kConstantesParseoXML.kNombreAccionDownload:
                                tipoAccion = ETipoAccion.Download;
                                itsRelativeFilePath = false;
                                break;
                            case kConstantesParseoXML.kNombreAccionMover:
                                tipoAccion = ETipoAccion.Move;
                                itsRelativeFilePath = true;
                                break;
                        }
                        break;
                    case kConstantesParseoXML.kEtqFuenteAccion:
                        fuente = unNodo.InnerText;
                        break;
                    case kConstantesParseoXML.kEtqClaveMD5Accion:
                        claveMD5 = unNodo.InnerText;
                        break;
                    case kConstantesParseoXML.kEtqDestinoAccion:
                        // Forward slashes become backslashes, e.g. bin/a.dll becomes bin\a.dll.
                        destino = unNodo.InnerText.Replace("/", "\\");
                        break;
                }
            }

            if (itsRelativeFilePath)
            {
                // Plain concatenation adds no separator, so rutaRaiz must end with one. For
                // example, rutaRaiz C:\App\ with destino ..\x gives C:\App\..\x, which resolves to
                // C:\x and throws.
                destino = rutaRaiz + destino;

                if (!RutaDentroDeDirectorio(destino, rutaRaiz))
                {
                    throw new Exception("La ruta de destino '" + destino + "' queda fuera del directorio " + rutaRaiz);
                }
            }
        }

        private static bool RutaDentroDeDirectorio(string ruta, string directorioBase)
        {
            // Trailing separators are trimmed and one is added back in the prefix test, so C:\App
            // does not count as containing C:\AppX\f. A path equal to the base itself passes, and
            // case is ignored.
            string baseCompleta = Path.GetFullPath(String.IsNullOrEmpty(directorioBase) ? "." : directorioBase).TrimEnd('\\', '/');
            string rutaCompleta = Path.GetFullPath(String.IsNullOrEmpty(ruta) ? "." : ruta);

            return String.Equals(rutaCompleta.TrimEnd('\\', '/'), baseCompleta, StringComparison.OrdinalIgnoreCase)
                || rutaCompleta.StartsWith(baseCompleta + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return "Accion=" + tipoAccion + ".Fuente=" + fuente + ".Destino=" + destino + ".ClaveMD5=" + claveMD5 + ".";
        }
    }
}
