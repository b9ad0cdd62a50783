// Stand-in for the ZalleDex central server's SOAP service actualizacion (namespace
// http://zalledex.taldefen.org/) as a networked RalmeTec (004) calls it. Its files live in the folder
// central/ of the data folder:
//   emisores.txt        one registered installation a line: guid|usuario|descripcion
//   <guid>.xml          the campaigns and resources of that installation, as DataSet XML without schema:
//                       <DsActualizacionZalleDex><CAMPANYA>..</CAMPANYA><ObtenerRecursosCampanyasEmisor>..
//                       </ObtenerRecursosCampanyasEmisor></DsActualizacionZalleDex> (columns as below)
//   <guid>-recibidos.xml  the contacts and phones the installation sent (DataSet XML with its schema)
// RegistrarEmisorCampanyas hands out a new GUID and keeps it, DesregistrarEmisorCampanyas forgets it,
// ConsultarEstadoActualizaciones answers <guid>.xml as the proxy's DsActualizacionZalleDex
// (schema + diffgram), VolcarResultadosContactos adds what it receives to <guid>-recibidos.xml.
// Resource files are served from the data folder like any other file (urlRecurso points at them).
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;

namespace ServidorStandIn
{
    public static partial class Servidor
    {
        private const string kNs = "http://zalledex.taldefen.org/";

        static partial void RegistrarServicioCentral()
        {
            Operaciones[kNs + "RegistrarEmisorCampanyas"] = (peticion, carpetaDatos) =>
            {
                string guid = Guid.NewGuid().ToString();
                Directory.CreateDirectory(Path.Combine(carpetaDatos, "central"));
                File.AppendAllText(FicheroEmisores(carpetaDatos), guid + "|" + Parametro(peticion, "usuarioRegZalleDex") + "|" + Parametro(peticion, "descripcion") + "\n");
                return Respuesta(peticion, guid);
            };
            Operaciones[kNs + "DesregistrarEmisorCampanyas"] = (peticion, carpetaDatos) =>
            {
                bool registrado = Registrado(carpetaDatos, Parametro(peticion, "guid"));
                if (registrado)
                    File.WriteAllLines(FicheroEmisores(carpetaDatos), File.ReadAllLines(FicheroEmisores(carpetaDatos)).Where(l => l.Split('|')[0] != Parametro(peticion, "guid")));
                return Respuesta(peticion, registrado ? "true" : "false");
            };
            Operaciones[kNs + "ConsultarEstadoActualizaciones"] = (peticion, carpetaDatos) =>
            {
                string guid = Parametro(peticion, "guid");
                if (!Registrado(carpetaDatos, guid))
                    throw new Exception("Instalación no registrada: " + guid);
                DataSet ds = new DataSet("DsActualizacionZalleDex");
                DataTable campanya = ds.Tables.Add("CAMPANYA");
                Columnas(campanya, typeof(int), "idCampanya");
                Columnas(campanya, typeof(string), "nombreCampanya");
                Columnas(campanya, typeof(DateTime), "fechaCreacion", "fechaInicio", "fechaFin");
                Columnas(campanya, typeof(bool), "finalizada", "enCurso", "abortada");
                Columnas(campanya, typeof(string), "motivoAborto", "remitente");
                Columnas(campanya, typeof(int), "videoCampanya", "prioridadVideo", "audioCampanya", "prioridadAudio", "imagenCampanya", "prioridadImagen",
                    "textoCampanya", "prioridadTexto", "aplicacionJava", "prioridadAplicacionJava");
                Columnas(campanya, typeof(short), "intentosConexionDispositivo", "intentosConexionError");
                DataTable recursos = ds.Tables.Add("ObtenerRecursosCampanyasEmisor");
                Columnas(recursos, typeof(int), "idRecurso");
                Columnas(recursos, typeof(string), "descripcion", "urlRecurso", "nombreFichero");
                Columnas(recursos, typeof(DateTime), "fechaCreacion");
                Columnas(recursos, typeof(int), "tipoRecurso");
                Columnas(recursos, typeof(string), "extension");
                Columnas(recursos, typeof(int), "prioridad");
                string fichero = Path.Combine(carpetaDatos, "central", guid + ".xml");
                if (File.Exists(fichero))
                    ds.ReadXml(fichero, XmlReadMode.IgnoreSchema);
                ds.Namespace = "http://tempuri.org/DsActualizacionZalleDex.xsd";
                StringWriter diffgram = new StringWriter();
                ds.WriteXml(diffgram, XmlWriteMode.DiffGram);
                return Respuesta(peticion, SinDeclaracion(ds.GetXmlSchema()) + SinDeclaracion(diffgram.ToString()));
            };
            Operaciones[kNs + "VolcarResultadosContactos"] = (peticion, carpetaDatos) =>
            {
                string guid = Parametro(peticion, "guid");
                if (!Registrado(carpetaDatos, guid))
                    return Respuesta(peticion, "false");
                XmlElement dsContactos = peticion["dsContactos", peticion.NamespaceURI];
                DataSet recibido = new DataSet();
                recibido.ReadXmlSchema(new XmlNodeReader(dsContactos.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "schema")));
                recibido.ReadXml(new XmlNodeReader(dsContactos.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "diffgram")), XmlReadMode.DiffGram);
                string fichero = Path.Combine(carpetaDatos, "central", guid + "-recibidos.xml");
                DataSet almacen = new DataSet();
                if (File.Exists(fichero))
                    almacen.ReadXml(fichero, XmlReadMode.ReadSchema);
                almacen.Merge(recibido);
                almacen.WriteXml(fichero, XmlWriteMode.WriteSchema);
                return Respuesta(peticion, "true");
            };
        }

        private static string FicheroEmisores(string carpetaDatos)
        {
            return Path.Combine(carpetaDatos, "central", "emisores.txt");
        }

        private static bool Registrado(string carpetaDatos, string guid)
        {
            return File.Exists(FicheroEmisores(carpetaDatos)) && File.ReadAllLines(FicheroEmisores(carpetaDatos)).Any(l => l.Split('|')[0] == guid);
        }

        private static string SinDeclaracion(string xml)
        {
            XmlDocument documento = new XmlDocument();
            documento.LoadXml(xml);
            return documento.DocumentElement.OuterXml;
        }

        private static void Columnas(DataTable tabla, Type tipo, params string[] nombres)
        {
            foreach (string nombre in nombres)
                tabla.Columns.Add(nombre, tipo);
        }
    }
}
