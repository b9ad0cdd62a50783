/*
 * Stores an imported text: the shared RECURSO and Queries adapters add the resource and find its
 * id, then one TEXTO row records that id with the file's extension.
 */
using System.ComponentModel;

namespace RalmeTec.Datasets.DsImportarTextoTableAdapters
{
    // A resource is added as in the audio import.
    public class RECURSOTableAdapter : DsImportarAudioTableAdapters.RECURSOTableAdapter { }
    /// <summary>
    /// The same four-value id lookup as the audio import.
    /// </summary>
    public class QueriesTableAdapter : DsImportarAudioTableAdapters.QueriesTableAdapter { }

    [DesignerCategory("code")]
    public class TEXTOTableAdapter : Component
    {
        public int Insert(int idTexto, string extension)
        {
            return AccesoDatos.Ejecutar("INSERT INTO TEXTO (idTexto, extension) VALUES (?, ?)", idTexto, extension);
        }
    }
}
