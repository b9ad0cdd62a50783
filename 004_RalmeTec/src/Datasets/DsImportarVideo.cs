/*
 * Supports importing a video in the same steps as the audio import: read the formats by priority,
 * store the RECURSO row, look up its id, add a VIDEO row, then add one ASIGNA_FORMATO_VIDEO row
 * per format. The RECURSO and Queries adapters are empty subclasses of the audio ones, so their
 * SQL is shared.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace RalmeTec.Datasets
{
    /// <summary>
    /// Video formats to convert an imported video to, and the rows an import adds.
    /// </summary>
    [DesignerCategory("code")]
    public partial class DsImportarVideo : DataSet
    {
        public FORMATO_VIDEODataTable FORMATO_VIDEO { get; private set; }

        public DsImportarVideo()
        {
            FORMATO_VIDEO = new FORMATO_VIDEODataTable();
            Tables.Add(FORMATO_VIDEO);
        }

        public class FORMATO_VIDEODataTable : TablaTipada<FORMATO_VIDEORow>
        {
            public FORMATO_VIDEODataTable() : base("FORMATO_VIDEO")
            {
                Columna("extensionVideo", typeof(string));
            }
        }

        public class FORMATO_VIDEORow : DataRow
        {
            internal FORMATO_VIDEORow(DataRowBuilder rb) : base(rb) { }

            public string extensionVideo { get { return (string)this["extensionVideo"]; } }
        }
    }
}

namespace RalmeTec.Datasets.DsImportarVideoTableAdapters
{
    [DesignerCategory("code")]
    public class FORMATO_VIDEOTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; } = true;

        public int FillByOrdenadoPrioridad(DsImportarVideo.FORMATO_VIDEODataTable tabla)
        {
            // Lowest prioridad value first, the same order the campaign start uses when it sends
            // video files.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, "SELECT extensionVideo FROM FORMATO_VIDEO ORDER BY prioridad");
        }
    }

    // A resource is added as in the audio import.
    public class RECURSOTableAdapter : DsImportarAudioTableAdapters.RECURSOTableAdapter { }
    /// <summary>
    /// Inherits ObtenerIdRecurso unchanged, so the lookup matches the same four columns as in the
    /// audio import.
    /// </summary>
    public class QueriesTableAdapter : DsImportarAudioTableAdapters.QueriesTableAdapter { }

    [DesignerCategory("code")]
    public class VIDEOTableAdapter : Component
    {
        public int Insert(int idVideo)
        {
            // Takes the id from the lookup; the gallery and campaign queries join VIDEO.idVideo to
            // RECURSO.idRecurso.
            return AccesoDatos.Ejecutar("INSERT INTO VIDEO (idVideo) VALUES (?)", idVideo);
        }
    }

    [DesignerCategory("code")]
    public class ASIGNA_FORMATO_VIDEOTableAdapter : Component
    {
        public int Insert(int idVideo, string formatoVideo)
        {
            // One call per format. formatoVideo is the extension later matched to
            // FORMATO_VIDEO.extensionVideo.
            return AccesoDatos.Ejecutar("INSERT INTO ASIGNA_FORMATO_VIDEO (idVideo, formatoVideo) VALUES (?, ?)", idVideo, formatoVideo);
        }
    }
}
