// Stand-in for the update server's SOAP service actualizacion.asmx (namespace http://zalledex.taldefen.org/)
// as the updater (001) calls it: ObtenerXMLConfiguracionAplicacion answers with the XML kept in the
// file actualizacion.xml of the data folder (applications, actions, MD5 keys; see the README).
using System.IO;
using System.Security;

namespace ServidorStandIn
{
    public static partial class Servidor
    {
        static partial void RegistrarServicioActualizacion()
        {
            Operaciones["http://zalledex.taldefen.org/ObtenerXMLConfiguracionAplicacion"] = (peticion, carpetaDatos) =>
                Respuesta(peticion, SecurityElement.Escape(File.ReadAllText(Path.Combine(carpetaDatos, "actualizacion.xml"))));
        }
    }
}
