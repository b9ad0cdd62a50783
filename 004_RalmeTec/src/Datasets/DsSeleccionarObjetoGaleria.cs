using System;
using System.ComponentModel;
using System.Data;

namespace RalmeTec.Datasets
{
    /// <summary>
    /// The gallery's resources, by type or all together, and the formats each one has.
    /// </summary>
    [DesignerCategory("code")]
    public partial class DsSeleccionarObjetoGaleria : DataSet
    {
        public RECURSODataTable RECURSO { get; private set; }
        public FORMATOS_RECURSOSDataTable FORMATOS_RECURSOS { get; private set; }

        public DsSeleccionarObjetoGaleria()
        {
            RECURSO = new RECURSODataTable();
            FORMATOS_RECURSOS = new FORMATOS_RECURSOSDataTable();
            Tables.Add(RECURSO);
            Tables.Add(FORMATOS_RECURSOS);
        }

        public class RECURSODataTable : TablaTipada<RECURSORow>
        {
            public RECURSODataTable() : base("RECURSO")
            {
                // Columna returns the new column, so idRecurso is declared and made the primary
                // key in one step. Rows.Find relies on that key, and a second row with the same
                // idRecurso breaks its uniqueness constraint.
                PrimaryKey = new DataColumn[] { Columna("idRecurso", typeof(int)) };
                Columna("descripcion", typeof(string));
                Columna("nombreFichero", typeof(string));
                Columna("rutaFichero", typeof(string));
                Columna("fechaCreacion", typeof(DateTime));
            }

            /// <summary>
            /// Rows.Find returns null when no row has that id, so check the result before using it.
            /// </summary>
            public RECURSORow FindByidRecurso(int idRecurso) { return (RECURSORow)Rows.Find(idRecurso); }
        }

        public class RECURSORow : DataRow
        {
            internal RECURSORow(DataRowBuilder rb) : base(rb) { }

            public int idRecurso { get { return (int)this["idRecurso"]; } }
            public string descripcion { get { return (string)this["descripcion"]; } }
            public string nombreFichero { get { return (string)this["nombreFichero"]; } }
            public string rutaFichero { get { return (string)this["rutaFichero"]; } }
            public DateTime fechaCreacion { get { return (DateTime)this["fechaCreacion"]; } }
        }

        public class TODOS_RECURSOSDataTable : TablaTipada<TODOS_RECURSOSRow>
        {
            public TODOS_RECURSOSDataTable() : base("TODOS_RECURSOS")
            {
                // Same key setup as RECURSO, which FindByidRecurso below depends on.
                PrimaryKey = new DataColumn[] { Columna("idRecurso", typeof(int)) };
                Columna("descripcion", typeof(string));
                Columna("nombreFichero", typeof(string));
                Columna("rutaFichero", typeof(string));
                Columna("fechaCreacion", typeof(DateTime));
                // Holds the 0 to 4 kind code computed by FillTodosRecursos.
                Columna("tipoRecurso", typeof(int));
            }

            /// <summary>
            /// Returns null when the id is absent.
            /// </summary>
            public TODOS_RECURSOSRow FindByidRecurso(int idRecurso) { return (TODOS_RECURSOSRow)Rows.Find(idRecurso); }
        }

        public class TODOS_RECURSOSRow : DataRow
        {
            internal TODOS_RECURSOSRow(DataRowBuilder rb) : base(rb) { }

            public int idRecurso { get { return (int)this["idRecurso"]; } }
            public string descripcion { get { return (string)this["descripcion"]; } }
            public string nombreFichero { get { return (string)this["nombreFichero"]; } }
            public string rutaFichero { get { return (string)this["rutaFichero"]; } }
            public DateTime fechaCreacion { get { return (DateTime)this["fechaCreacion"]; } }
            public int tipoRecurso { get { return (int)this["tipoRecurso"]; } }
        }

        public class FORMATOS_RECURSOSDataTable : TablaTipada<FORMATOS_RECURSOSRow>
        {
            public FORMATOS_RECURSOSDataTable() : base("FORMATOS_RECURSOS")
            {
                // A single column that each FORMATOS_RECURSOS fill feeds from a different source
                // column by aliasing it to extension.
                Columna("extension", typeof(string));
            }
        }

        public class FORMATOS_RECURSOSRow : DataRow
        {
            internal FORMATOS_RECURSOSRow(DataRowBuilder rb) : base(rb) { }

            public string extension { get { return (string)this["extension"]; } }
        }
    }
}

namespace RalmeTec.Datasets.DsSeleccionarObjetoGaleriaTableAdapters
{
    [DesignerCategory("code")]
    public class RECURSOTableAdapter : Component
    {
        // Every resource of one type: its RECURSO row joined with the table of the type.
        private const string kSelect = "SELECT r.idRecurso, r.descripcion, r.nombreFichero, r.rutaFichero, r.fechaCreacion FROM RECURSO r ";

        public bool ClearBeforeFill { get; set; } = true;

        public int FillRecursosVideos(DsSeleccionarObjetoGaleria.RECURSODataTable tabla)
        {
            // The inner join keeps only resources that have a VIDEO row, sorted by descripcion.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, kSelect + "JOIN VIDEO v ON v.idVideo = r.idRecurso ORDER BY r.descripcion");
        }

        public int FillRecursoAudio(DsSeleccionarObjetoGaleria.RECURSODataTable tabla)
        {
            // Same pattern, keeping resources with an AUDIO row.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, kSelect + "JOIN AUDIO a ON a.idAudio = r.idRecurso ORDER BY r.descripcion");
        }

        public int FillRecursoImagen(DsSeleccionarObjetoGaleria.RECURSODataTable tabla)
        {
            // Same pattern, keeping resources with an IMAGEN row.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, kSelect + "JOIN IMAGEN i ON i.idImagen = r.idRecurso ORDER BY r.descripcion");
        }

        public int FillRecursoTexto(DsSeleccionarObjetoGaleria.RECURSODataTable tabla)
        {
            // Same pattern, keeping resources with a TEXTO row.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, kSelect + "JOIN TEXTO t ON t.idTexto = r.idRecurso ORDER BY r.descripcion");
        }

        public int FillAplicacionJava(DsSeleccionarObjetoGaleria.RECURSODataTable tabla)
        {
            // Same pattern, keeping resources with an APLICACION_JAVA row.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, kSelect + "JOIN APLICACION_JAVA j ON j.IdAplicacionJava = r.idRecurso ORDER BY r.descripcion");
        }

        public int FillByIdRecurso(DsSeleccionarObjetoGaleria.RECURSODataTable tabla, int idRecurso)
        {
            // No join, so a resource of any kind is returned; with idRecurso as the key there is
            // at most one row.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, kSelect + "WHERE r.idRecurso = ?", idRecurso);
        }
    }

    [DesignerCategory("code")]
    public class TODOS_RECURSOSTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; } = true;

        // tipoRecurso: 0 video, 1 audio, 2 imagen, 3 texto, 4 java (the gallery's icon index).
        public int FillTodosRecursos(DsSeleccionarObjetoGaleria.TODOS_RECURSOSDataTable tabla)
        {
            // The CASE branches are tried in order, so an id present in both VIDEO and AUDIO gets
            // 0. The WHERE keeps only ids found in one of the five kind tables, so an id that
            // falls through to ELSE is one held only by APLICACION_JAVA, and it gets 4. Sorting by
            // tipoRecurso groups the kinds, each sorted by descripcion.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, "SELECT r.idRecurso, r.descripcion, r.nombreFichero, r.rutaFichero, r.fechaCreacion, " +
                "CASE WHEN r.idRecurso IN (SELECT idVideo FROM VIDEO) THEN 0 WHEN r.idRecurso IN (SELECT idAudio FROM AUDIO) THEN 1 " +
                "WHEN r.idRecurso IN (SELECT idImagen FROM IMAGEN) THEN 2 WHEN r.idRecurso IN (SELECT idTexto FROM TEXTO) THEN 3 ELSE 4 END AS tipoRecurso " +
                "FROM RECURSO r WHERE r.idRecurso IN (SELECT idVideo FROM VIDEO UNION SELECT idAudio FROM AUDIO UNION SELECT idImagen FROM IMAGEN " +
                "UNION SELECT idTexto FROM TEXTO UNION SELECT IdAplicacionJava FROM APLICACION_JAVA) ORDER BY tipoRecurso, r.descripcion");
        }
    }

    [DesignerCategory("code")]
    public class FORMATOS_RECURSOSTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; } = true;

        public int FillRecursoAudio(DsSeleccionarObjetoGaleria.FORMATOS_RECURSOSDataTable tabla, int idRecurso)
        {
            // One row per assigned format, in no fixed order; an audio with no assignments returns
            // no rows.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, "SELECT formatoAudio AS extension FROM ASIGNA_FORMATO_AUDIO WHERE idAudio = ?", idRecurso);
        }

        public int FillRecursoImagen(DsSeleccionarObjetoGaleria.FORMATOS_RECURSOSDataTable tabla, int idRecurso)
        {
            // Same as the audio fill, over the image assignments.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, "SELECT formatoImagen AS extension FROM ASIGNA_FORMATO_IMAGEN WHERE idImagen = ?", idRecurso);
        }

        public int FillFormatosVideo(DsSeleccionarObjetoGaleria.FORMATOS_RECURSOSDataTable tabla, int idRecurso)
        {
            // Same as the audio fill, over the video assignments.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, "SELECT formatoVideo AS extension FROM ASIGNA_FORMATO_VIDEO WHERE idVideo = ?", idRecurso);
        }

        public int FillRecursoTexto(DsSeleccionarObjetoGaleria.FORMATOS_RECURSOSDataTable tabla, int idRecurso)
        {
            // The extension comes from the TEXTO row itself, with no assignment table.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, "SELECT extension FROM TEXTO WHERE idTexto = ?", idRecurso);
        }

        // A Java application has a single file; its MIDP profile stands in as its one format.
        public int FillAplicacionJava(DsSeleccionarObjetoGaleria.FORMATOS_RECURSOSDataTable tabla, int idRecurso)
        {
            // The alias puts the profile name into the extension column, so the gallery shows it
            // as the application's only format.
            return AccesoDatos.Llenar(tabla, ClearBeforeFill, "SELECT perfilMIDP AS extension FROM APLICACION_JAVA WHERE IdAplicacionJava = ?", idRecurso);
        }
    }
}
