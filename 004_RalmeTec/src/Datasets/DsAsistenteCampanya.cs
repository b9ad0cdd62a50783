/*
 * Holds a CAMPANYA table of campaign settings and the adapter that loads and saves it through
 * AccesoDatos with positional ? parameters. The constructor creates the table once and registers
 * it in Tables, so the CAMPANYA property returns that same instance. Fill and FillByIdCampanya
 * read rows into the table. Update walks the rows, turning Added ones into INSERTs and Modified
 * ones into UPDATEs, both built from the shared column list kColumnas, and then accepts all
 * changes. Delete removes a row by id directly in the database.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace RalmeTec.Datasets
{
    /// <summary>
    /// Campaña que arma el asistente (VariablesGlobales.dtCampanyaAsistente) y lista de campañas
    /// de FrmGestionarCampanya.
    /// </summary>
    public class DsAsistenteCampanya : DataSet
    {
        private CAMPANYADataTable tableCAMPANYA;

        public DsAsistenteCampanya()
        {
            tableCAMPANYA = new CAMPANYADataTable();
            Tables.Add(tableCAMPANYA);
        }

        public CAMPANYADataTable CAMPANYA { get { return tableCAMPANYA; } }

        public class CAMPANYADataTable : TablaTipada<CAMPANYARow>
        {
            // Los recursos y sus prioridades quedan a DBNull hasta que el paso 2 los asigna.
            public CAMPANYADataTable() : base("CAMPANYA")
            {
                Columna("idCampanya", typeof(int));
                Columna("nombreCampanya", typeof(string));
                Columna("fechaCreacion", typeof(DateTime));
                Columna("fechaInicio", typeof(DateTime));
                Columna("fechaFin", typeof(DateTime));
                // Each resource adds a pair of columns: "Video" gives videoCampanya and
                // prioridadVideo, because ToLower applies only to the first name, so the names
                // match the row properties.
                foreach (string recurso in new string[] { "Video", "Audio", "Imagen", "Texto" })
                {
                    Columna(recurso.ToLower() + "Campanya", typeof(int));
                    Columna("prioridad" + recurso, typeof(int));
                }
                Columna("aplicacionJava", typeof(int));
                Columna("prioridadAplicacionJava", typeof(int));
                Columna("remitente", typeof(string));
                Columna("intentosConexionDispositivo", typeof(short));
                Columna("intentosConexionError", typeof(short));
            }
        }

        /// <summary>
        /// The typed accessors cast the stored object directly, so any column still DBNull, such as
        /// an unassigned resource, throws InvalidCastException when read.
        /// </summary>
        public class CAMPANYARow : DataRow
        {
            internal CAMPANYARow(DataRowBuilder rb) : base(rb) { }

            public int idCampanya { get { return (int)this["idCampanya"]; } set { this["idCampanya"] = value; } }
            public string nombreCampanya { get { return (string)this["nombreCampanya"]; } set { this["nombreCampanya"] = value; } }
            public DateTime fechaCreacion { get { return (DateTime)this["fechaCreacion"]; } set { this["fechaCreacion"] = value; } }
            public DateTime fechaInicio { get { return (DateTime)this["fechaInicio"]; } set { this["fechaInicio"] = value; } }
            public DateTime fechaFin { get { return (DateTime)this["fechaFin"]; } set { this["fechaFin"] = value; } }
            public int videoCampanya { get { return (int)this["videoCampanya"]; } set { this["videoCampanya"] = value; } }
            public int prioridadVideo { get { return (int)this["prioridadVideo"]; } set { this["prioridadVideo"] = value; } }
            public int audioCampanya { get { return (int)this["audioCampanya"]; } set { this["audioCampanya"] = value; } }
            public int prioridadAudio { get { return (int)this["prioridadAudio"]; } set { this["prioridadAudio"] = value; } }
            public int imagenCampanya { get { return (int)this["imagenCampanya"]; } set { this["imagenCampanya"] = value; } }
            public int prioridadImagen { get { return (int)this["prioridadImagen"]; } set { this["prioridadImagen"] = value; } }
            public int textoCampanya { get { return (int)this["textoCampanya"]; } set { this["textoCampanya"] = value; } }
            public int prioridadTexto { get { return (int)this["prioridadTexto"]; } set { this["prioridadTexto"] = value; } }
            public int aplicacionJava { get { return (int)this["aplicacionJava"]; } set { this["aplicacionJava"] = value; } }
            public int prioridadAplicacionJava { get { return (int)this["prioridadAplicacionJava"]; } set { this["prioridadAplicacionJava"] = value; } }
            public string remitente { get { return (string)this["remitente"]; } set { this["remitente"] = value; } }
            public short intentosConexionDispositivo { get { return (short)this["intentosConexionDispositivo"]; } set { this["intentosConexionDispositivo"] = value; } }
            public short intentosConexionError { get { return (short)this["intentosConexionError"]; } set { this["intentosConexionError"] = value; } }
        }
    }
}

namespace RalmeTec.Datasets.DsAsistenteCampanyaTableAdapters
{
    public class CAMPANYATableAdapter : Component
    {
        /// <summary>
        /// Lists the 17 columns other than idCampanya, separated by exactly a comma and a space;
        /// Update splits on that separator and rewrites it for the UPDATE, so this format must be
        /// kept.
        /// </summary>
        private const string kColumnas = "nombreCampanya, fechaCreacion, fechaInicio, fechaFin, videoCampanya, prioridadVideo, " +
            "audioCampanya, prioridadAudio, imagenCampanya, prioridadImagen, textoCampanya, prioridadTexto, aplicacionJava, " +
            "prioridadAplicacionJava, remitente, intentosConexionDispositivo, intentosConexionError";

        /// <summary>
        /// Passed unchanged to AccesoDatos.Llenar on every fill; it is true by default.
        /// </summary>
        private bool clearBeforeFill = true;

        public bool ClearBeforeFill { get { return clearBeforeFill; } set { clearBeforeFill = value; } }

        public int Fill(DsAsistenteCampanya.CAMPANYADataTable dataTable)
        {
            // Rows come back ordered by fechaInicio, with idCampanya as the first selected column.
            return AccesoDatos.Llenar(dataTable, ClearBeforeFill, "SELECT idCampanya, " + kColumnas + " FROM CAMPANYA ORDER BY fechaInicio");
        }

        public int FillByIdCampanya(DsAsistenteCampanya.CAMPANYADataTable dataTable, int idCampanya)
        {
            return AccesoDatos.Llenar(dataTable, ClearBeforeFill, "SELECT idCampanya, " + kColumnas + " FROM CAMPANYA WHERE idCampanya = ?", idCampanya);
        }

        /// <summary>
        /// Inserta las filas nuevas y actualiza las modificadas (la campaña del asistente).
        /// </summary>
        public int Update(DsAsistenteCampanya.CAMPANYADataTable dataTable)
        {
            int filas = 0;
            // Gives 18 names with idCampanya last, which matches the INSERT column order and the
            // WHERE parameter of the UPDATE.
            string[] columnas = (kColumnas + ", idCampanya").Split(new string[] { ", " }, StringSplitOptions.None);
            foreach (DsAsistenteCampanya.CAMPANYARow fila in dataTable)
            {
                object[] valores = new object[columnas.Length];
                // The values of every row are copied in the order of columnas before the row's
                // state is checked.
                for (int i = 0; i < columnas.Length; i++)
                    valores[i] = fila[columnas[i]];
                // idCampanya va a NULL en una fila nueva: SQLite le da el siguiente.
                if (fila.RowState == DataRowState.Added)
                    filas += AccesoDatos.Ejecutar("INSERT INTO CAMPANYA (" + kColumnas + ", idCampanya, finalizada, enCurso, abortada) " +
                        "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, 0, 0)", valores);
                else if (fila.RowState == DataRowState.Modified)
                    filas += AccesoDatos.Ejecutar("UPDATE CAMPANYA SET " + kColumnas.Replace(",", " = ?,") + " = ? WHERE idCampanya = ?", valores);
            }
            // Changes are accepted only after the loop, so if any statement throws, every row
            // keeps its Added or Modified state; the id the database generates is not read back
            // into the row here.
            dataTable.AcceptChanges();
            return filas;
        }

        public int Delete(int idCampanya)
        {
            // Works directly on the database by id and does not touch any loaded DataTable.
            return AccesoDatos.Ejecutar("DELETE FROM CAMPANYA WHERE idCampanya = ?", idCampanya);
        }
    }
}
