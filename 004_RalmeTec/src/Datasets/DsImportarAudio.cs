/*
 * Supports importing an audio. The format list, read in priority order, gives the conversions to
 * make, and the insert adapters store the result. The order these adapters need is:
 * RECURSO.Insert, then ObtenerIdRecurso with the same four values to learn the new id, then
 * AUDIO.Insert with that id, then one ASIGNA_FORMATO_AUDIO.Insert per format. The image, Java,
 * text and video imports reuse the RECURSO and Queries adapters declared here.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace RalmeTec.Datasets
{
    /// <summary>
    /// Audio formats to convert an imported audio to, and the rows an import adds.
    /// </summary>
    [DesignerCategory("code")]
    public partial class DsImportarAudio : DataSet
    {
        public FORMATO_AUDIODataTable FORMATO_AUDIO { get; private set; }

        public DsImportarAudio()
        {
            FORMATO_AUDIO = new FORMATO_AUDIODataTable();
            Tables.Add(FORMATO_AUDIO);
        }

        public class FORMATO_AUDIODataTable : TablaTipada<FORMATO_AUDIORow>
        {
            public FORMATO_AUDIODataTable() : base("FORMATO_AUDIO")
            {
                Columna("extensionAudio", typeof(string));
            }
        }

        public class FORMATO_AUDIORow : DataRow
        {
            internal FORMATO_AUDIORow(DataRowBuilder rb) : base(rb) { }

            public string extensionAudio { get { return (string)this["extensionAudio"]; } }
        }
    }
}

namespace RalmeTec.Datasets.DsImportarAudioTableAdapters
{
    [DesignerCategory("code")]
    public class FORMATO_AUDIOTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; } = true;

        public int FillByOrdenadoPrioridad(DsImportarAudio.FORMATO_AUDIODataTable tabla)
        {
            // Lowest prioridad value first; only the extension is selected.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, "SELECT extensionAudio FROM FORMATO_AUDIO ORDER BY prioridad");
        }
    }

    [DesignerCategory("code")]
    public class RECURSOTableAdapter : Component
    {
        public int Insert(string descripcion, string rutaFichero, string nombreFichero, DateTime fechaCreacion)
        {
            // Returns what AccesoDatos.Ejecutar returns, not the new idRecurso; ObtenerIdRecurso
            // finds that id afterwards.
            return AccesoDatos.Ejecutar("INSERT INTO RECURSO (descripcion, rutaFichero, nombreFichero, fechaCreacion) VALUES (?, ?, ?, ?)",
                descripcion, rutaFichero, nombreFichero, fechaCreacion);
        }
    }

    [DesignerCategory("code")]
    public class QueriesTableAdapter : Component
    {
        public int? ObtenerIdRecurso(string descripcion, string rutaFichero, string nombreFichero, DateTime fechaCreacion)
        {
            // Finds the id by matching all four stored values, so it must run after Insert and
            // with exactly the same arguments. Two resources stored with identical values would
            // both match.
            return AccesoDatos.EscalarEntero("SELECT idRecurso FROM RECURSO WHERE descripcion = ? AND rutaFichero = ? AND nombreFichero = ? AND fechaCreacion = ?",
                descripcion, rutaFichero, nombreFichero, fechaCreacion);
        }
    }

    [DesignerCategory("code")]
    public class AUDIOTableAdapter : Component
    {
        public int Insert(int idAudio)
        {
            // Takes the id from ObtenerIdRecurso; the campaign and gallery queries join
            // AUDIO.idAudio to RECURSO.idRecurso.
            return AccesoDatos.Ejecutar("INSERT INTO AUDIO (idAudio) VALUES (?)", idAudio);
        }
    }

    [DesignerCategory("code")]
    public class ASIGNA_FORMATO_AUDIOTableAdapter : Component
    {
        public int Insert(int idAudio, string formatoAudio)
        {
            // Called once per converted format. formatoAudio holds the extension that the campaign
            // start matches to FORMATO_AUDIO.extensionAudio.
            return AccesoDatos.Ejecutar("INSERT INTO ASIGNA_FORMATO_AUDIO (idAudio, formatoAudio) VALUES (?, ?)", idAudio, formatoAudio);
        }
    }
}
