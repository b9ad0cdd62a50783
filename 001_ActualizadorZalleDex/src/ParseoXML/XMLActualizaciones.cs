using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ActualizadorZalleDex.ParseoXML;
using ActualizadorZalleDex.Utilidad;

namespace ActualizadorZalleDex.ParseoXML
{
    /// <summary>
    /// Clase encargada de analizar el fichero XML que indica qué acciones hay que aplicar.
    /// </summary>
    public class XMLActualizaciones
    {
        /// <summary>
        /// Keyed by application element name, with actions in document order.
        /// </summary>
        public Dictionary<string, List<AccionActualizacion>> listaAplicacionesYAcciones;
        /// <summary>
        /// One process name per application; a later procesoSensible replaces an earlier one.
        /// </summary>
        public Dictionary<string, string> listaAplicacionesProcesosSensibles;
        public Dictionary<string, DatosAplicaciones> listaAplicacionesDatos;
        private kConstantes kConst;

        #region Constructor
        public XMLActualizaciones()
        {
            
            this.listaAplicacionesYAcciones = new Dictionary<string, List<AccionActualizacion>>();
            this.listaAplicacionesProcesosSensibles = new Dictionary<string, string>();
            this.listaAplicacionesDatos = new Dictionary<string, DatosAplicaciones>();
            this.kConst = new kConstantes();
                        
        }
        #endregion

        #region Métodos de acceso al fichero (no al Document) XML
        /// <summary>
        /// Lee el fichero XML que contiene las indicaciones de las acciones a efectuar.
        /// </summary>
        /// <param name="rutaFicheroXML">Ruta del fichero XML.</param>
        /// <param name="rutaRaiz">Ruta absoluta del directorio que se considera principal.</param>
        public void LoadFromFile(string rutaFicheroXML, string rutaRaiz)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // External DTDs and entities are not fetched while loading.
                doc.XmlResolver = null;
                doc.Load(rutaFicheroXML);
                this.ParsearXML(doc, rutaRaiz);
            }
            catch (System.Threading.ThreadAbortException cancelar)
            {
                // Caught separately so an abort from stopping the service passes through
                // unchanged.
                throw cancelar;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lee el fichero XML que contiene las indicaciones de las acciones a efectuar.
        /// </summary>
        /// <param name="textoXML">Texto con la definición XML.</param>
        /// <param name="rutaRaiz">Ruta absoluta del directorio que se considera principal.</param>
        public void LoadFromString(string textoXML, string rutaRaiz)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(textoXML);
                this.ParsearXML(doc, rutaRaiz);
            }
            catch (System.Threading.ThreadAbortException cancelar)
            {
                throw cancelar;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Métodos de acceso al Document XML

        /// <summary>
        /// Función inicial del parser que recibe el documento.
        /// </summary>
        /// <param name="doc">Fichero XML.</param>
        /// <param name="rutaRaiz">Ruta absoluta del directorio que se considera principal.</param>
        private void ParsearXML(XmlDocument doc, string rutaRaiz)
        {
            // listaAplicacionesDatos is not cleared, so an entry from an earlier load stays until
            // that application name appears again.
            this.listaAplicacionesProcesosSensibles.Clear();
            this.listaAplicacionesYAcciones.Clear();

            
            foreach (XmlNode nodoNivel0Xml in doc.ChildNodes)
            { 
                switch (nodoNivel0Xml.Name)
                {
                    // Only a top-level node named "xml" is read. The XML declaration has the same
                    // name but no children, so it adds nothing. Any other root yields empty maps.
                    case kConstantesParseoXML.kEtqRaiz:
                        this.CargarAccionesAplicaciones(nodoNivel0Xml, rutaRaiz);
                        break;
                }
            }

        }

        /// <summary>
        /// Lee la definición y acciones que deben efectuarse para cada aplciación.
        /// </summary>
        /// <param name="unNodoPadre">La aplicación padre.</param>
        /// <param name="rutaRaiz">Ruta absoluta del directorio que se considera principal.</param>
        private void CargarAccionesAplicaciones(XmlNode unNodoPadre, string rutaRaiz)
        {
            string nombreAplicacion = "";

            // Conf:
            bool borrarOtros = false; 

            // Every child of the root must be an element, because its name becomes the application
            // name. A repeated name appends to the same action list.
            foreach (XmlNode nodoApp in unNodoPadre.ChildNodes)
            {
                nombreAplicacion = nodoApp.Name;

                // Only the exact, case-sensitive value "Si" enables deletion; a missing or other
                // value means false.
                if ((nodoApp.Attributes[kConstantesParseoXML.kAtribBorrarOtrosFichero] != null) && (nodoApp.Attributes[kConstantesParseoXML.kAtribBorrarOtrosFichero].Value == kConstantesParseoXML.kValorAtribBorrarTrue))
                {
                    borrarOtros = true;
                }
                else
                {
                    // Reset on each pass because the variable is declared outside the loop.
                    borrarOtros = false;
                }
                
                if (!this.listaAplicacionesYAcciones.ContainsKey(nombreAplicacion))
                {
                    this.listaAplicacionesYAcciones.Add(nombreAplicacion, new List<AccionActualizacion>());
                }
                
                if (!this.listaAplicacionesDatos.ContainsKey(nombreAplicacion))
                {
                    this.listaAplicacionesDatos.Add(nombreAplicacion, new DatosAplicaciones(borrarOtros));
                }
                else
                {
                    // Replaced rather than kept, so the last element with this name decides
                    // borrarOtros.
                    this.listaAplicacionesDatos[nombreAplicacion] = new DatosAplicaciones(borrarOtros);
                }

                this.CargarAccionesAplicacion(nombreAplicacion, nodoApp, rutaRaiz);
            }
        }

        /// <summary>
        /// Carga las acciones correspondientes a una aplicación.
        /// </summary>
        /// <param name="nombreAplicacion">Nombre de la aplicación.</param>
        /// <param name="unNodoAplicacion">Nodo Xmlque contiene a la aplicación.</param>
        /// <param name="rutaRaiz">Ruta absoluta del directorio que se considera principal.</param>
        private void CargarAccionesAplicacion(string nombreAplicacion, XmlNode unNodoAplicacion, string rutaRaiz)
        {

            AccionActualizacion unaAccion = null;
            string rutaTempComp, rutaLocComp;
            string claveMD5; 

            // Child elements with any other name are ignored.
            foreach (XmlNode nodoApp in unNodoAplicacion.ChildNodes)
            {                
                switch (nodoApp.Name)
                {
                    case kConstantesParseoXML.kEtqProcSensible:
                        if (!this.listaAplicacionesProcesosSensibles.ContainsKey(nombreAplicacion))
                        {
                            this.listaAplicacionesProcesosSensibles.Add(nombreAplicacion, nodoApp.InnerText);
                        }
                        else
                        {
                            this.listaAplicacionesProcesosSensibles[nombreAplicacion] = nodoApp.InnerText;
                        }
                        break;
                    case kConstantesParseoXML.kEtqAccion:
                        unaAccion = new AccionActualizacion();
                        // Added before loading, so if CargarAccion throws, the partly filled
                        // action is already in the list.
                        this.listaAplicacionesYAcciones[nombreAplicacion].Add(unaAccion);
                        unaAccion.CargarAccion(nodoApp, rutaRaiz);
                        break;
                    case kConstantesParseoXML.kEtqFicheroContenido:
                        // <fichero destino="PruebaService/testZalleDex.xml">
                        //      <root>
                        //          <nombre>test</nombre>                   
                        //      </root>
                        // </fichero>

                        rutaTempComp = this.kConst.kDirectorioTemporales + nodoApp.Attributes[kConstantesParseoXML.kAtribFicheroDestino].Value;                        
                        // destino is required and is appended to the base as is, with no separator
                        // added. For example, a base ending in "\\" plus
                        // "PruebaService/testZalleDex.xml" gives a path under that base.
                        rutaLocComp = this.kConst.kDirectorioRaiz + nodoApp.Attributes[kConstantesParseoXML.kAtribFicheroDestino].Value;

                        // El destino debe quedar dentro de los directorios de trabajo
                        if (!RutaContenidaEn(this.kConst.kDirectorioTemporales, rutaTempComp) ||
                            !RutaContenidaEn(this.kConst.kDirectorioRaiz, rutaLocComp))
                        {
                            // Leaves only the switch: this fichero is skipped without an action,
                            // and parsing continues.
                            break;
                        }

                        // Creamos el directorio temporal si no existe
                        if (!Directory.Exists(Path.GetDirectoryName(rutaTempComp)))
                        {
                            // CreateDirectory also creates any missing intermediate folders.
                            Directory.CreateDirectory(Path.GetDirectoryName(rutaTempComp));
                        }

                        // Creamos el fichero en el directorio temporal
                        System.IO.File.WriteAllText(rutaTempComp, "<xml>" + nodoApp.InnerXml + "</xml>");

                        // Creamos la acción
                        unaAccion = new AccionActualizacion();
                        // The temp file holds the element's inner XML wrapped in <xml>. For
                        // example, <root><nombre>test</nombre></root> becomes
                        // <xml><root>…</root></xml>.
                        unaAccion.fuente = rutaTempComp;
                        unaAccion.destino = rutaLocComp;
                        unaAccion.tipoAccion = ETipoAccion.Move;
                        // Computed only after the temp file has been written.
                        claveMD5 = UtilidadMD5.CalcularStringHexadecimal(UtilidadMD5.CalcularCodigoMD5(rutaTempComp));
                        unaAccion.claveMD5 = claveMD5;

                        // Insertar en la lista
                        this.listaAplicacionesYAcciones[nombreAplicacion].Add(unaAccion);
                        break;
                }
            }
        }

        /// <summary>
        /// Indica si una ruta compuesta a partir de un directorio base queda dentro de dicho directorio.
        /// </summary>
        private static bool RutaContenidaEn(string rutaBase, string rutaCompuesta)
        {
            // An empty base means the current directory, with one trailing separator.
            string baseCompleta = string.IsNullOrEmpty(rutaBase)
                ? Path.GetFullPath(".").TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar
                : Path.GetFullPath(rutaBase);
            // GetFullPath resolves ".." first, so "a/../../x" is judged by where it lands.
            string rutaCompleta = Path.GetFullPath(rutaCompuesta);
            // Case-insensitive text prefix test, matching Windows path casing.
            return rutaCompleta.StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
