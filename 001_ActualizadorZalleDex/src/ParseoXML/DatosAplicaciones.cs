/*
 * Holds per-application options. The single flag is false unless the XML parser passes true
 * because the application node's attribute equals the configured true value.
 */
namespace ActualizadorZalleDex.ParseoXML
{
    public class DatosAplicaciones
    {
        public bool borrarArchivosNoDefinidos;

        public DatosAplicaciones()
        {
            this.borrarArchivosNoDefinidos = false;
        }

        public DatosAplicaciones(bool borrarArchivos)
        {
            this.borrarArchivosNoDefinidos = borrarArchivos;
        }
    }
}
