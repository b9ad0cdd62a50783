namespace ActualizadorZalleDex.ParseoXML
{
    public class kConstantesParseoXML
    {
        //Etiqueta raiz
        public const string kEtqRaiz = "xml";

        //Etiquetas
        public const string kEtqProcSensible = "procesoSensible";
        /// <summary>
        /// CargarAccion compares these names with XmlNode.Name exactly, so case matters.
        /// </summary>
        public const string kEtqAccion = "accion";
        public const string kEtqTipoAccion = "tipo";
        public const string kEtqFuenteAccion = "fuente";
        public const string kEtqClaveMD5Accion = "claveMd5";
        public const string kEtqDestinoAccion = "destino";
        public const string kEtqFicheroContenido = "fichero";

        //Atributos
        public const string kAtribBorrarOtrosFichero = "borrarOtros";
        public const string kAtribFicheroDestino = "destino";

        // Nombre de los tipos de acciones en el fichero de configuración
        public const string kNombreAccionDownload = "download";
        /// <summary>
        /// This must match the "tipo" text exactly. Only move actions get their destination
        /// checked.
        /// </summary>
        public const string kNombreAccionMover = "move";

        //Valores de los atributos
        public const string kValorAtribBorrarTrue = "Si";
    }
}
