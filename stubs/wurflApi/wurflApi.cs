// Stand-in for wurflApi (the WURFL .NET API): reads wurfl.xml (devices with id, user_agent,
// fall_back and their capabilities) and answers a capability of the device matching a user agent,
// following the fall_back chain up to "generic".
namespace wurflApi
{
    using System.Collections.Generic;
    using System.Xml;

    public class deviceFileProcessor
    {
        internal readonly Dictionary<string, XmlElement> porId = new Dictionary<string, XmlElement>();
        internal readonly Dictionary<string, string> porUserAgent = new Dictionary<string, string>();

        public deviceFileProcessor(string rutaFicheroXml)
        {
            XmlDocument documento = new XmlDocument();
            documento.Load(rutaFicheroXml);
            foreach (XmlElement dispositivo in documento.SelectNodes("/wurfl/devices/device"))
            {
                porId[dispositivo.GetAttribute("id")] = dispositivo;
                porUserAgent[dispositivo.GetAttribute("user_agent")] = dispositivo.GetAttribute("id");
            }
        }
    }

    public class capabilitiesGetter
    {
        private readonly deviceFileProcessor procesador;
        private string idDispositivo = "generic";

        public capabilitiesGetter(ref deviceFileProcessor unProcesador)
        {
            procesador = unProcesador;
        }

        // Como WURFL, recorta el user agent por el final hasta que coincide con el de un dispositivo.
        public void prepareNavigatorModelCapabilities(string userAgent)
        {
            idDispositivo = "generic";
            for (int longitud = userAgent.Length; longitud > 0; longitud--)
            {
                if (procesador.porUserAgent.TryGetValue(userAgent.Substring(0, longitud), out idDispositivo))
                {
                    return;
                }
            }
            idDispositivo = "generic";
        }

        // Null si ningún dispositivo de la cadena fall_back define la capacidad.
        public string getCapability(string capabilityName)
        {
            XmlElement dispositivo;
            for (string id = idDispositivo; procesador.porId.TryGetValue(id, out dispositivo); id = dispositivo.GetAttribute("fall_back"))
            {
                XmlElement capacidad = (XmlElement)dispositivo.SelectSingleNode("group/capability[@name='" + capabilityName + "']");
                if (capacidad != null)
                {
                    return capacidad.GetAttribute("value");
                }
            }
            return null;
        }
    }
}
