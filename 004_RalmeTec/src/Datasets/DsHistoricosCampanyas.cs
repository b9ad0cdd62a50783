/*
 * Feeds the campaign history: all campaigns newest first or the current ones, the contacts of a
 * chosen campaign, and two counts for it. The dataset builds both typed tables once and exposes
 * them through properties with private setters, so callers always fill those same instances. Fills
 * go through AccesoDatos.Llenar with ? markers, and the counts go through
 * AccesoDatos.EscalarEntero.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace RalmeTec.Datasets
{
    /// <summary>
    /// Campaigns and the contacts each one made with the phones, for the history window and its report.
    /// </summary>
    [DesignerCategory("code")]
    public partial class DsHistoricosCampanyas : DataSet
    {
        public CAMPANYADataTable CAMPANYA { get; private set; }
        public CONTACTOS_CAMPANYADataTable CONTACTOS_CAMPANYA { get; private set; }

        public DsHistoricosCampanyas()
        {
            // Each table is created and stored in its property before being added, so the property
            // and the Tables collection hold the same object.
            CAMPANYA = new CAMPANYADataTable();
            CONTACTOS_CAMPANYA = new CONTACTOS_CAMPANYADataTable();
            Tables.Add(CAMPANYA);
            Tables.Add(CONTACTOS_CAMPANYA);
        }

        public class CAMPANYADataTable : TablaTipada<CAMPANYARow>
        {
            public CAMPANYADataTable() : base("CAMPANYA")
            {
                Columna("idCampanya", typeof(int));
                Columna("nombreCampanya", typeof(string));
                Columna("fechaInicio", typeof(DateTime));
                Columna("fechaFin", typeof(DateTime));
            }
        }

        public class CAMPANYARow : DataRow
        {
            internal CAMPANYARow(DataRowBuilder rb) : base(rb) { }

            public int idCampanya { get { return (int)this["idCampanya"]; } }
            public string nombreCampanya { get { return (string)this["nombreCampanya"]; } }
            public DateTime fechaInicio { get { return (DateTime)this["fechaInicio"]; } }
            public DateTime fechaFin { get { return (DateTime)this["fechaFin"]; } }
        }

        public class CONTACTOS_CAMPANYADataTable : TablaTipada<CONTACTOS_CAMPANYARow>
        {
            public CONTACTOS_CAMPANYADataTable() : base("CONTACTOS_CAMPANYA")
            {
                Columna("direccionTerminal", typeof(string));
                Columna("nombre", typeof(string));
                Columna("fecha", typeof(DateTime));
                Columna("enviado", typeof(bool));
                Columna("rechazado", typeof(bool));
                Columna("ningunFormatoValido", typeof(bool));
                Columna("error", typeof(bool));
                Columna("timeout", typeof(bool));
                Columna("numeroIntentos", typeof(short));
                Columna("numeroIntentosError", typeof(short));
                Columna("descripcion", typeof(string));
                Columna("nombreFichero", typeof(string));
            }
        }

        public class CONTACTOS_CAMPANYARow : DataRow
        {
            internal CONTACTOS_CAMPANYARow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace RalmeTec.Datasets.DsHistoricosCampanyasTableAdapters
{
    [DesignerCategory("code")]
    public class CAMPANYATableAdapter : Component
    {
        /// <summary>
        /// Starts true and is passed to each fill of this adapter.
        /// </summary>
        public bool ClearBeforeFill { get; set; } = true;

        public int Fill(DsHistoricosCampanyas.CAMPANYADataTable tabla)
        {
            // Sorts by fechaInicio descending, so the most recently started campaign is the first
            // row.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, "SELECT idCampanya, nombreCampanya, fechaInicio, fechaFin FROM CAMPANYA ORDER BY fechaInicio DESC");
        }

        // The current campaign is the one whose dates hold this moment, as in the main window.
        public int FillByCampanyaActual(DsHistoricosCampanyas.CAMPANYADataTable tabla)
        {
            // Both markers take the current time, so a campaign is returned only if it started at
            // or before now and ends at or after now. If several overlap, all come back, earliest
            // start first.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, "SELECT idCampanya, nombreCampanya, fechaInicio, fechaFin FROM CAMPANYA WHERE fechaInicio <= ? AND fechaFin >= ? ORDER BY fechaInicio", DateTime.Now, DateTime.Now);
        }
    }

    [DesignerCategory("code")]
    public class CONTACTOS_CAMPANYATableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; } = true;

        public int FillByIdCampanya(DsHistoricosCampanyas.CONTACTOS_CAMPANYADataTable tabla, int idCampanya)
        {
            // The LEFT JOINs keep a contact even when its terminal has no TERMINAL row or it sent
            // no resource; nombre, descripcion and nombreFichero are then null. Rows follow
            // contact time.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, "SELECT c.direccionTerminal, t.nombre, c.fecha, c.enviado, c.rechazado, c.ningunFormatoValido, c.error, c.timeout, c.numeroIntentos, c.numeroIntentosError, r.descripcion, r.nombreFichero FROM CONTACTO c LEFT JOIN TERMINAL t ON t.direccion = c.direccionTerminal LEFT JOIN RECURSO r ON r.idRecurso = c.recursoEnviado WHERE c.idCampanya = ? ORDER BY c.fecha", idCampanya);
        }
    }

    [DesignerCategory("code")]
    public class QueriesTableAdapter : Component
    {
        /// <summary>
        /// Counts every contact of the campaign. The result is nullable, so callers must handle the
        /// case where no value comes back.
        /// </summary>
        public int? CantidadContactosCampanya(int idCampanya)
        {
            return AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM CONTACTO WHERE idCampanya = ?", idCampanya);
        }

        public int? CantidadContactosEnviadosCampanya(int idCampanya)
        {
            // The same count limited to enviado = 1. Set against the total above, 30 out of 120
            // contacts means 25% were delivered.
            return AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM CONTACTO WHERE idCampanya = ? AND enviado = 1", idCampanya);
        }
    }
}
