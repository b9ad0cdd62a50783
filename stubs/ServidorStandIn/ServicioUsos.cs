// Stand-in for the unregistered-use registry usosNoRegistradosZalleDex.asmx (namespace
// http://zalledex.taldefen.org/) that an unlicensed RalmeTec reports to at start and exit, from and
// into two files of the data folder:
//   usos-emisores.txt  one id a line: the ids ObtenerIdNuevoEmisor has handed out (next = last + 1)
//   usos-registro.txt  one use a line: date|idEmisor|inicio or fin, written by RegistrarUsoZalleDexNoRegistrado,
//                      which answers false (use not recorded) for an id it never handed out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ServidorStandIn
{
    public static partial class Servidor
    {
        private static readonly object bloqueoUsos = new object();

        static partial void RegistrarServicioUsos()
        {
            Operaciones["http://zalledex.taldefen.org/ObtenerIdNuevoEmisor"] = (peticion, carpetaDatos) =>
            {
                lock (bloqueoUsos)
                {
                    List<string> emisores = LeerEmisores(carpetaDatos);
                    int id = emisores.Count == 0 ? 1 : int.Parse(emisores[emisores.Count - 1]) + 1;
                    File.AppendAllText(Path.Combine(carpetaDatos, "usos-emisores.txt"), id + Environment.NewLine);
                    return Respuesta(peticion, id.ToString());
                }
            };
            Operaciones["http://zalledex.taldefen.org/RegistrarUsoZalleDexNoRegistrado"] = (peticion, carpetaDatos) =>
            {
                lock (bloqueoUsos)
                {
                    string idEmisor = peticion["idEmisor", peticion.NamespaceURI].InnerText.Trim();
                    bool esInicio = XmlConvert.ToBoolean(peticion["esInicio", peticion.NamespaceURI].InnerText.Trim());
                    bool conocido = LeerEmisores(carpetaDatos).Contains(idEmisor);
                    if (conocido)
                        File.AppendAllText(Path.Combine(carpetaDatos, "usos-registro.txt"),
                            DateTime.Now.ToString("s") + "|" + idEmisor + "|" + (esInicio ? "inicio" : "fin") + Environment.NewLine);
                    return Respuesta(peticion, conocido ? "true" : "false");
                }
            };
        }

        private static List<string> LeerEmisores(string carpetaDatos)
        {
            string ruta = Path.Combine(carpetaDatos, "usos-emisores.txt");
            List<string> emisores = new List<string>();
            if (File.Exists(ruta))
                foreach (string linea in File.ReadAllLines(ruta))
                    if (linea.Trim().Length > 0)
                        emisores.Add(linea.Trim());
            return emisores;
        }
    }
}
