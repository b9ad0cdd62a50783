/*
 * Supports importing a Java application. The MIDP profile list, sorted by name, offers the
 * choices. The import then stores a RECURSO row, looks up its id with the shared audio query, and
 * adds one APLICACION_JAVA row carrying the chosen profile. No format table or format assignment
 * is involved.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace RalmeTec.Datasets
{
    /// <summary>
    /// MIDP profiles a Java application can have, and the rows an import adds.
    /// </summary>
    [DesignerCategory("code")]
    public partial class DsImportarJava : DataSet
    {
        public PERFIL_MIDPDataTable PERFIL_MIDP { get; private set; }

        public DsImportarJava()
        {
            PERFIL_MIDP = new PERFIL_MIDPDataTable();
            Tables.Add(PERFIL_MIDP);
        }

        public class PERFIL_MIDPDataTable : TablaTipada<PERFIL_MIDPRow>
        {
            public PERFIL_MIDPDataTable() : base("PERFIL_MIDP")
            {
                Columna("nombrePerfil", typeof(string));
            }
        }

        public class PERFIL_MIDPRow : DataRow
        {
            internal PERFIL_MIDPRow(DataRowBuilder rb) : base(rb) { }

            public string nombrePerfil { get { return (string)this["nombrePerfil"]; } }
        }
    }
}

namespace RalmeTec.Datasets.DsImportarJavaTableAdapters
{
    [DesignerCategory("code")]
    public class PERFIL_MIDPTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; } = true;

        public int Fill(DsImportarJava.PERFIL_MIDPDataTable tabla)
        {
            // Alphabetical by nombrePerfil, the only column selected.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, "SELECT nombrePerfil FROM PERFIL_MIDP ORDER BY nombrePerfil");
        }
    }

    // A resource is added as in the audio import.
    public class RECURSOTableAdapter : DsImportarAudioTableAdapters.RECURSOTableAdapter { }
    /// <summary>
    /// The same inherited lookup by all four RECURSO values.
    /// </summary>
    public class QueriesTableAdapter : DsImportarAudioTableAdapters.QueriesTableAdapter { }

    [DesignerCategory("code")]
    public class APLICACION_JAVATableAdapter : Component
    {
        public int Insert(int IdAplicacionJava, string perfilMIDP)
        {
            // The id column is spelt IdAplicacionJava, as in every other query on this table.
            // perfilMIDP is what the gallery lists as the application's format.
            return AccesoDatos.Ejecutar("INSERT INTO APLICACION_JAVA (IdAplicacionJava, perfilMIDP) VALUES (?, ?)", IdAplicacionJava, perfilMIDP);
        }
    }
}
