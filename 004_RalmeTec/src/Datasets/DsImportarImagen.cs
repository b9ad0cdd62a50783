/*
 * Supports importing an image in the same steps as the audio import: read the formats by priority,
 * store the RECURSO row, look up its id, add an IMAGEN row, then add one ASIGNA_FORMATO_IMAGEN row
 * per format. The RECURSO and Queries adapters are empty subclasses of the audio ones, so their
 * SQL is shared.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace RalmeTec.Datasets
{
    /// <summary>
    /// Image formats to convert an imported picture to, and the rows an import adds.
    /// </summary>
    [DesignerCategory("code")]
    public partial class DsImportarImagen : DataSet
    {
        public FORMATO_IMAGENDataTable FORMATO_IMAGEN { get; private set; }

        public DsImportarImagen()
        {
            FORMATO_IMAGEN = new FORMATO_IMAGENDataTable();
            Tables.Add(FORMATO_IMAGEN);
        }

        public class FORMATO_IMAGENDataTable : TablaTipada<FORMATO_IMAGENRow>
        {
            public FORMATO_IMAGENDataTable() : base("FORMATO_IMAGEN")
            {
                Columna("extensionImagen", typeof(string));
            }
        }

        public class FORMATO_IMAGENRow : DataRow
        {
            internal FORMATO_IMAGENRow(DataRowBuilder rb) : base(rb) { }

            public string extensionImagen { get { return (string)this["extensionImagen"]; } }
        }
    }
}

namespace RalmeTec.Datasets.DsImportarImagenTableAdapters
{
    [DesignerCategory("code")]
    public class FORMATO_IMAGENTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; } = true;

        public int FillByPrioridadFormato(DsImportarImagen.FORMATO_IMAGENDataTable tabla)
        {
            // Lowest prioridad value first, the same order the campaign start uses when it sends
            // image files.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, "SELECT extensionImagen FROM FORMATO_IMAGEN ORDER BY prioridad");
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
    public class IMAGENTableAdapter : Component
    {
        public int Insert(int idImagen)
        {
            // Takes the id from the lookup; the gallery and campaign queries join IMAGEN.idImagen
            // to RECURSO.idRecurso.
            return AccesoDatos.Ejecutar("INSERT INTO IMAGEN (idImagen) VALUES (?)", idImagen);
        }
    }

    [DesignerCategory("code")]
    public class ASIGNA_FORMATO_IMAGENTableAdapter : Component
    {
        public int Insert(int idImagen, string formatoImagen)
        {
            // One call per format. formatoImagen is the extension later matched to
            // FORMATO_IMAGEN.extensionImagen.
            return AccesoDatos.Ejecutar("INSERT INTO ASIGNA_FORMATO_IMAGEN (idImagen, formatoImagen) VALUES (?, ?)", idImagen, formatoImagen);
        }
    }
}
