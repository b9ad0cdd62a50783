/*
 * Typed tables and adapters for starting a campaign. The CAMPANYA adapter picks the open
 * campaigns, and RECURSO and OBJETO_ENVIABLE are then filled one resource id at a time. Each typed
 * table declares its columns through TablaTipada's Columna in its constructor, and each row class
 * reads them back by name with a direct cast. Every adapter method passes a SQL text with
 * positional ? markers to AccesoDatos.Llenar, followed by its values in marker order, and returns
 * that call's int. The three adapters share no state: each keeps its own clearBeforeFill flag and
 * forwards it to every fill.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace RalmeTec.Datasets
{
    /// <summary>
    /// Campañas que tocan, sus recursos y los ficheros (uno por formato) que se mandan de cada uno
    /// </summary>
    public class DsEmpezarCampanya : DataSet
    {
        /// <summary>
        /// The three tables are added here and later found only by name, so the name each table
        /// gives its TablaTipada base constructor must match the string the matching property below
        /// looks up.
        /// </summary>
        public DsEmpezarCampanya()
        {
            DataSetName = "DsEmpezarCampanya";
            Tables.Add(new CAMPANYADataTable());
            Tables.Add(new RECURSODataTable());
            Tables.Add(new OBJETO_ENVIABLEDataTable());
        }

        /// <summary>
        /// Looks the table up by name on every call and casts it, so renaming "CAMPANYA" in
        /// CAMPANYADataTable's constructor would break this lookup.
        /// </summary>
        public CAMPANYADataTable CAMPANYA { get { return (CAMPANYADataTable)Tables["CAMPANYA"]; } }

        public RECURSODataTable RECURSO { get { return (RECURSODataTable)Tables["RECURSO"]; } }

        public OBJETO_ENVIABLEDataTable OBJETO_ENVIABLE { get { return (OBJETO_ENVIABLEDataTable)Tables["OBJETO_ENVIABLE"]; } }

        public class CAMPANYADataTable : TablaTipada<CAMPANYARow>
        {
            public CAMPANYADataTable() : base("CAMPANYA")
            {
                // The row accessors cast to these same types, so changing a column type here means
                // changing the matching accessor too.
                Columna("idCampanya", typeof(int));
                Columna("nombreCampanya", typeof(string));
                Columna("fechaCreacion", typeof(DateTime));
                Columna("fechaInicio", typeof(DateTime));
                Columna("fechaFin", typeof(DateTime));
                Columna("remitente", typeof(string));
                Columna("intentosConexionDispositivo", typeof(short));
                Columna("intentosConexionError", typeof(short));
                // Adds ten int columns, with each content kind followed by its prioridad column.
                foreach (string columna in new string[] { "videoCampanya", "prioridadVideo", "audioCampanya", "prioridadAudio",
                    "imagenCampanya", "prioridadImagen", "textoCampanya", "prioridadTexto", "aplicacionJava", "prioridadAplicacionJava" })
                    Columna(columna, typeof(int));
            }
        }

        /// <summary>
        /// Every accessor casts the stored value straight to its type, so a column holding DBNull
        /// throws InvalidCastException rather than returning a default.
        /// </summary>
        public class CAMPANYARow : DataRow
        {
            /// <summary>
            /// Internal, so rows are only created by the table through the DataRowBuilder it
            /// supplies.
            /// </summary>
            internal CAMPANYARow(DataRowBuilder rb) : base(rb) { }

            public int idCampanya { get { return (int)this["idCampanya"]; } }
            public string nombreCampanya { get { return (string)this["nombreCampanya"]; } }
            public DateTime fechaCreacion { get { return (DateTime)this["fechaCreacion"]; } }
            public DateTime fechaInicio { get { return (DateTime)this["fechaInicio"]; } }
            public DateTime fechaFin { get { return (DateTime)this["fechaFin"]; } }
            public string remitente { get { return (string)this["remitente"]; } }
            public short intentosConexionDispositivo { get { return (short)this["intentosConexionDispositivo"]; } }
            public short intentosConexionError { get { return (short)this["intentosConexionError"]; } }
            public int videoCampanya { get { return (int)this["videoCampanya"]; } }
            public int prioridadVideo { get { return (int)this["prioridadVideo"]; } }
            public int audioCampanya { get { return (int)this["audioCampanya"]; } }
            public int prioridadAudio { get { return (int)this["prioridadAudio"]; } }
            public int imagenCampanya { get { return (int)this["imagenCampanya"]; } }
            public int prioridadImagen { get { return (int)this["prioridadImagen"]; } }
            public int textoCampanya { get { return (int)this["textoCampanya"]; } }
            public int prioridadTexto { get { return (int)this["prioridadTexto"]; } }
            public int aplicacionJava { get { return (int)this["aplicacionJava"]; } }
            public int prioridadAplicacionJava { get { return (int)this["prioridadAplicacionJava"]; } }
        }

        public class RECURSODataTable : TablaTipada<RECURSORow>
        {
            public RECURSODataTable() : base("RECURSO")
            {
                Columna("descripcion", typeof(string));
                Columna("nombreFichero", typeof(string));
                Columna("fechaCreacion", typeof(DateTime));
            }
        }

        public class RECURSORow : DataRow
        {
            internal RECURSORow(DataRowBuilder rb) : base(rb) { }

            public string descripcion { get { return (string)this["descripcion"]; } }
            public string nombreFichero { get { return (string)this["nombreFichero"]; } }
            public DateTime fechaCreacion { get { return (DateTime)this["fechaCreacion"]; } }
        }

        public class OBJETO_ENVIABLEDataTable : TablaTipada<OBJETO_ENVIABLERow>
        {
            public OBJETO_ENVIABLEDataTable() : base("OBJETO_ENVIABLE")
            {
                Columna("extension", typeof(string));
                Columna("rutaFichero", typeof(string));
                Columna("nombreFichero", typeof(string));
            }
        }

        public class OBJETO_ENVIABLERow : DataRow
        {
            internal OBJETO_ENVIABLERow(DataRowBuilder rb) : base(rb) { }

            public string extension { get { return (string)this["extension"]; } }
            public string rutaFichero { get { return (string)this["rutaFichero"]; } }
            public string nombreFichero { get { return (string)this["nombreFichero"]; } }
        }
    }
}

namespace RalmeTec.Datasets.DsEmpezarCampanyaTableAdapters
{
    public class CAMPANYATableAdapter : Component
    {
        /// <summary>
        /// Starts true and is forwarded as the second argument of every fill in this adapter.
        /// </summary>
        private bool clearBeforeFill = true;
        public bool ClearBeforeFill { get { return clearBeforeFill; } set { clearBeforeFill = value; } }

        /// <summary>Las campañas en curso entre las dos fechas que no han terminado ni se han abortado</summary>
        public int FillBySiguienteCampanya(DsEmpezarCampanya.CAMPANYADataTable tabla, DateTime inicio, DateTime fin)
        {
            // Keeps a campaign only if its dates cover the whole window. With fechaInicio 10:00
            // and fechaFin 12:00, inicio 11:00 and fin 11:30 match, but fin 12:30 does not.
            // Campaigns flagged finalizada or abortada are left out, and the earliest start comes
            // first.
            return AccesoDatos.Llenar(tabla, clearBeforeFill, "SELECT * FROM CAMPANYA WHERE fechaInicio <= ? AND fechaFin >= ? AND finalizada = 0 AND abortada = 0 ORDER BY fechaInicio", inicio, fin);
        }

        /// <summary>Las campañas que no han terminado aún, por orden de inicio</summary>
        public int FillByListacampanyasSiguientes(DsEmpezarCampanya.CAMPANYADataTable tabla, DateTime ahora)
        {
            // Only fechaFin is compared, against ahora, so campaigns that have not started yet are
            // listed along with running ones, earliest start first.
            return AccesoDatos.Llenar(tabla, clearBeforeFill, "SELECT * FROM CAMPANYA WHERE fechaFin >= ? AND finalizada = 0 AND abortada = 0 ORDER BY fechaInicio", ahora);
        }
    }

    public class RECURSOTableAdapter : Component
    {
        private bool clearBeforeFill = true;
        public bool ClearBeforeFill { get { return clearBeforeFill; } set { clearBeforeFill = value; } }

        public int FillByidRecurso(DsEmpezarCampanya.RECURSODataTable tabla, int idRecurso)
        {
            // Filters on idRecurso, the same id the OBJETO_ENVIABLE fills take.
            return AccesoDatos.Llenar(tabla, clearBeforeFill, "SELECT idRecurso, descripcion, rutaFichero, nombreFichero, fechaCreacion FROM RECURSO WHERE idRecurso = ?", idRecurso);
        }
    }

    /// <summary>Un fichero por formato del recurso; rutaFichero va sin extensión salvo en Java</summary>
    public class OBJETO_ENVIABLETableAdapter : Component
    {
        private bool clearBeforeFill = true;
        public bool ClearBeforeFill { get { return clearBeforeFill; } set { clearBeforeFill = value; } }

        public int FillByIdVideo(DsEmpezarCampanya.OBJETO_ENVIABLEDataTable tabla, int idRecurso)
        {
            // Returns one row per format assigned to the video. FORMATO_VIDEO is joined only to
            // sort by its prioridad: formats with prioridad 1 and 2 come back with the 1 first. An
            // assigned format that has no FORMATO_VIDEO row drops out of the inner join.
            return AccesoDatos.Llenar(tabla, clearBeforeFill, "SELECT r.rutaFichero, r.nombreFichero, a.formatoVideo AS extension FROM RECURSO r JOIN ASIGNA_FORMATO_VIDEO a ON a.idVideo = r.idRecurso JOIN FORMATO_VIDEO f ON f.extensionVideo = a.formatoVideo WHERE r.idRecurso = ? ORDER BY f.prioridad", idRecurso);
        }

        public int FillByIdAudio(DsEmpezarCampanya.OBJETO_ENVIABLEDataTable tabla, int idRecurso)
        {
            // Same query shape as the video fill, over the audio assignment and format tables.
            return AccesoDatos.Llenar(tabla, clearBeforeFill, "SELECT r.rutaFichero, r.nombreFichero, a.formatoAudio AS extension FROM RECURSO r JOIN ASIGNA_FORMATO_AUDIO a ON a.idAudio = r.idRecurso JOIN FORMATO_AUDIO f ON f.extensionAudio = a.formatoAudio WHERE r.idRecurso = ? ORDER BY f.prioridad", idRecurso);
        }

        public int FillByIdImagen(DsEmpezarCampanya.OBJETO_ENVIABLEDataTable tabla, int idRecurso)
        {
            // Same query shape as the video fill, over the image assignment and format tables.
            return AccesoDatos.Llenar(tabla, clearBeforeFill, "SELECT r.rutaFichero, r.nombreFichero, a.formatoImagen AS extension FROM RECURSO r JOIN ASIGNA_FORMATO_IMAGEN a ON a.idImagen = r.idRecurso JOIN FORMATO_IMAGEN f ON f.extensionImagen = a.formatoImagen WHERE r.idRecurso = ? ORDER BY f.prioridad", idRecurso);
        }

        public int FillByIdTexto(DsEmpezarCampanya.OBJETO_ENVIABLEDataTable tabla, int idRecurso)
        {
            // Takes the extension from the TEXTO row itself, so there is no format table and no
            // priority order.
            return AccesoDatos.Llenar(tabla, clearBeforeFill, "SELECT r.rutaFichero, r.nombreFichero, t.extension FROM RECURSO r JOIN TEXTO t ON t.idTexto = r.idRecurso WHERE r.idRecurso = ?", idRecurso);
        }

        /// <summary>La extensión de una aplicación Java es jar</summary>
        public int FillByIdJava(DsEmpezarCampanya.OBJETO_ENVIABLEDataTable tabla, int idRecurso)
        {
            // "jar" is bound to the first ? marker instead of being written into the SQL, so it
            // must come before idRecurso in the argument list. Swapping them would bind the id to
            // the extension column and the text to the filter.
            return AccesoDatos.Llenar(tabla, clearBeforeFill, "SELECT r.rutaFichero, r.nombreFichero, ? AS extension FROM RECURSO r JOIN APLICACION_JAVA j ON j.IdAplicacionJava = r.idRecurso WHERE r.idRecurso = ?", "jar", idRecurso);
        }
    }
}
