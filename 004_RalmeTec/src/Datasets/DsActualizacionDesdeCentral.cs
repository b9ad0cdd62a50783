/*
 * A DataSet mirrors the central server's campaigns and resources locally and holds the contacts
 * and phones still waiting to be uploaded. Twelve tables and fifteen relations are built in code,
 * and every table derives from TablaTipada, which supplies typed rows. The adapters below run
 * their SQL through AccesoDatos, each on its own connection. The Fill methods load only rows with
 * a central id, or rows not yet sent to central. The Update methods write rows back according to
 * their row state and then accept the changes. QueriesTableAdapter translates between local and
 * central ids, checks whether a resource or one of its formats exists, and deletes resources.
 */
using System;
using System.Data;

namespace RalmeTec.Datasets {
    /// <summary>
    /// Local copy of the campaigns and resources that the central server assigns to this
    /// installation, and the contacts and phones still to be sent to it. Only CAMPANYA is filled
    /// as a whole, so the relations carry no constraints.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DsActualizacionDesdeCentral : DataSet {
        /// <summary>
        /// Only CAMPANYA is kept in a field and exposed as a property; the other tables are reached
        /// through Tables by name.
        /// </summary>
        private CAMPANYADataTable tableCAMPANYA;

        public DsActualizacionDesdeCentral() {
            this.DataSetName = "DsActualizacionDesdeCentral";
            RECURSODataTable recurso = new RECURSODataTable();
            VIDEODataTable video = new VIDEODataTable();
            AUDIODataTable audio = new AUDIODataTable();
            IMAGENDataTable imagen = new IMAGENDataTable();
            TEXTODataTable texto = new TEXTODataTable();
            APLICACION_JAVADataTable java = new APLICACION_JAVADataTable();
            ASIGNA_FORMATO_VIDEODataTable formatoVideo = new ASIGNA_FORMATO_VIDEODataTable();
            ASIGNA_FORMATO_AUDIODataTable formatoAudio = new ASIGNA_FORMATO_AUDIODataTable();
            ASIGNA_FORMATO_IMAGENDataTable formatoImagen = new ASIGNA_FORMATO_IMAGENDataTable();
            CONTACTODataTable contacto = new CONTACTODataTable();
            tableCAMPANYA = new CAMPANYADataTable();
            // The tables must be in this DataSet before the relations below are added, because
            // Relations.Add only accepts columns of tables that belong to it.
            Tables.AddRange(new DataTable[] { recurso, video, audio, imagen, texto, java, formatoVideo, formatoAudio, formatoImagen, tableCAMPANYA, contacto, new TERMINALDataTable() });
            // A video, audio, image, text or Java row uses its resource's idRecurso as its own id,
            // so each of these relations joins on that shared value.
            Relacion("RECURSOVIDEO", recurso.idRecursoColumn, video.idVideoColumn);
            Relacion("RECURSOAUDIO", recurso.idRecursoColumn, audio.idAudioColumn);
            Relacion("RECURSOIMAGEN", recurso.idRecursoColumn, imagen.idImagenColumn);
            Relacion("RECURSOTEXTO", recurso.idRecursoColumn, texto.idTextoColumn);
            Relacion("RECURSOAPLICACION_JAVA", recurso.idRecursoColumn, java.IdAplicacionJavaColumn);
            // A contact points at the resource that was sent through recursoEnviado.
            Relacion("RECURSOCONTACTO", recurso.idRecursoColumn, contacto.recursoEnviadoColumn);
            Relacion("VIDEOASIGNA_FORMATO_VIDEO", video.idVideoColumn, formatoVideo.idVideoColumn);
            Relacion("AUDIOASIGNA_FORMATO_AUDIO", audio.idAudioColumn, formatoAudio.idAudioColumn);
            Relacion("IMAGENASIGNA_FORMATO_IMAGEN", imagen.idImagenColumn, formatoImagen.idImagenColumn);
            // A campaign refers to at most one resource of each kind, through its videoCampanya,
            // audioCampanya, imagenCampanya, textoCampanya and aplicacionJava columns.
            Relacion("VIDEOCAMPANYA", video.idVideoColumn, tableCAMPANYA.videoCampanyaColumn);
            Relacion("AUDIOCAMPANYA", audio.idAudioColumn, tableCAMPANYA.audioCampanyaColumn);
            Relacion("IMAGENCAMPANYA", imagen.idImagenColumn, tableCAMPANYA.imagenCampanyaColumn);
            Relacion("TEXTOCAMPANYA", texto.idTextoColumn, tableCAMPANYA.textoCampanyaColumn);
            Relacion("APLICACION_JAVACAMPANYA", java.IdAplicacionJavaColumn, tableCAMPANYA.aplicacionJavaColumn);
            // Contacts hang off their campaign's local idCampanya.
            Relacion("CAMPANYACONTACTO", tableCAMPANYA.idCampanyaColumn, contacto.idCampanyaColumn);
        }

        private void Relacion(string nombre, DataColumn padre, DataColumn hija) {
            // With createConstraints set to false, no unique constraint goes on the parent column
            // and no foreign key on the child. A contact whose campaign is not loaded, or a
            // campaign whose resources are missing from RECURSO, is still accepted, while
            // navigation through GetChildRows and GetParentRow keeps working.
            Relations.Add(new DataRelation(nombre, padre, hija, false));
        }

        public CAMPANYADataTable CAMPANYA {
            get { return tableCAMPANYA; }
        }

        /// <summary>
        /// No primary key is set, so Rows.Find cannot be used and duplicate idCampanya values are
        /// not rejected.
        /// </summary>
        public class CAMPANYADataTable : TablaTipada<CAMPANYARow> {
            /// <summary>
            /// The columns are readonly and assigned once in the constructor; the rows and adapters
            /// read them through these fields.
            /// </summary>
            internal readonly DataColumn idCampanyaColumn, nombreCampanyaColumn, fechaCreacionColumn, fechaInicioColumn, fechaFinColumn,
                finalizadaColumn, enCursoColumn, abortadaColumn, motivoAbortoColumn, videoCampanyaColumn, prioridadVideoColumn,
                audioCampanyaColumn, prioridadAudioColumn, imagenCampanyaColumn, prioridadImagenColumn, textoCampanyaColumn,
                prioridadTextoColumn, aplicacionJavaColumn, prioridadAplicacionJavaColumn, remitenteColumn,
                intentosConexionDispositivoColumn, intentosConexionErrorColumn, idCampanyaCentralColumn;

            public CAMPANYADataTable() : base("CAMPANYA") {
                idCampanyaColumn = Columna("idCampanya", typeof(int));
                nombreCampanyaColumn = Columna("nombreCampanya", typeof(string));
                fechaCreacionColumn = Columna("fechaCreacion", typeof(DateTime));
                fechaInicioColumn = Columna("fechaInicio", typeof(DateTime));
                fechaFinColumn = Columna("fechaFin", typeof(DateTime));
                finalizadaColumn = Columna("finalizada", typeof(bool));
                enCursoColumn = Columna("enCurso", typeof(bool));
                abortadaColumn = Columna("abortada", typeof(bool));
                motivoAbortoColumn = Columna("motivoAborto", typeof(string));
                videoCampanyaColumn = Columna("videoCampanya", typeof(int));
                prioridadVideoColumn = Columna("prioridadVideo", typeof(int));
                audioCampanyaColumn = Columna("audioCampanya", typeof(int));
                prioridadAudioColumn = Columna("prioridadAudio", typeof(int));
                imagenCampanyaColumn = Columna("imagenCampanya", typeof(int));
                prioridadImagenColumn = Columna("prioridadImagen", typeof(int));
                textoCampanyaColumn = Columna("textoCampanya", typeof(int));
                prioridadTextoColumn = Columna("prioridadTexto", typeof(int));
                aplicacionJavaColumn = Columna("aplicacionJava", typeof(int));
                prioridadAplicacionJavaColumn = Columna("prioridadAplicacionJava", typeof(int));
                remitenteColumn = Columna("remitente", typeof(string));
                // The two connection-attempt counters are short columns.
                intentosConexionDispositivoColumn = Columna("intentosConexionDispositivo", typeof(short));
                intentosConexionErrorColumn = Columna("intentosConexionError", typeof(short));
                // Campaigns loaded by CAMPANYATableAdapter.Fill always have a value here, because
                // it selects only rows with a non-NULL central id.
                idCampanyaCentralColumn = Columna("idCampanyaCentral", typeof(int));
            }

            public void AddCAMPANYARow(CAMPANYARow row) {
                // The row must have been created by this table, for example through
                // NewCAMPANYARow; Rows.Add throws for a row that belongs to another table or has
                // already been added. The added row is in the Added state, so
                // CAMPANYATableAdapter.Update inserts it.
                Rows.Add(row);
            }

            public CAMPANYARow NewCAMPANYARow() {
                // The new row is detached until AddCAMPANYARow is called, and its columns hold
                // their defaults.
                return NewRow();
            }
        }

        public partial class CAMPANYARow {
            internal CAMPANYARow(DataRowBuilder rb) : base(rb) {
                // The typed table is cached so the accessors can reach its columns.
                this.tableCAMPANYA = ((CAMPANYADataTable)(this.Table));
            }

            public bool enCurso {
                get { return ((bool)(this[this.tableCAMPANYA.enCursoColumn])); }
                set { this[this.tableCAMPANYA.enCursoColumn] = value; }
            }

            public int idCampanyaCentral {
                // Unboxing throws InvalidCastException for DBNull, so reading this on a campaign
                // without a central id fails.
                get { return ((int)(this[this.tableCAMPANYA.idCampanyaCentralColumn])); }
                set { this[this.tableCAMPANYA.idCampanyaCentralColumn] = value; }
            }
        }

        public class RECURSODataTable : TablaTipada<RECURSORow> {
            /// <summary>
            /// idRecursoCentral links a local resource to its central one; QueriesTableAdapter
            /// looks resources up in both directions through it.
            /// </summary>
            internal readonly DataColumn idRecursoColumn, descripcionColumn, rutaFicheroColumn, nombreFicheroColumn, fechaCreacionColumn, idRecursoCentralColumn;

            public RECURSODataTable() : base("RECURSO") {
                idRecursoColumn = Columna("idRecurso", typeof(int));
                descripcionColumn = Columna("descripcion", typeof(string));
                rutaFicheroColumn = Columna("rutaFichero", typeof(string));
                nombreFicheroColumn = Columna("nombreFichero", typeof(string));
                fechaCreacionColumn = Columna("fechaCreacion", typeof(DateTime));
                idRecursoCentralColumn = Columna("idRecursoCentral", typeof(int));
            }
        }

        public class VIDEODataTable : TablaTipada<VIDEORow> {
            internal readonly DataColumn idVideoColumn;

            public VIDEODataTable() : base("VIDEO") {
                idVideoColumn = Columna("idVideo", typeof(int));
            }
        }

        public class AUDIODataTable : TablaTipada<AUDIORow> {
            internal readonly DataColumn idAudioColumn;

            public AUDIODataTable() : base("AUDIO") {
                idAudioColumn = Columna("idAudio", typeof(int));
            }
        }

        public class IMAGENDataTable : TablaTipada<IMAGENRow> {
            internal readonly DataColumn idImagenColumn;

            public IMAGENDataTable() : base("IMAGEN") {
                idImagenColumn = Columna("idImagen", typeof(int));
            }
        }

        public class TEXTODataTable : TablaTipada<TEXTORow> {
            internal readonly DataColumn idTextoColumn, extensionColumn;

            public TEXTODataTable() : base("TEXTO") {
                idTextoColumn = Columna("idTexto", typeof(int));
                extensionColumn = Columna("extension", typeof(string));
            }
        }

        public class APLICACION_JAVADataTable : TablaTipada<APLICACION_JAVARow> {
            /// <summary>
            /// The column name starts with a capital I, and the SQL below uses the same spelling.
            /// </summary>
            internal readonly DataColumn IdAplicacionJavaColumn, perfilMIDPColumn;

            public APLICACION_JAVADataTable() : base("APLICACION_JAVA") {
                IdAplicacionJavaColumn = Columna("IdAplicacionJava", typeof(int));
                perfilMIDPColumn = Columna("perfilMIDP", typeof(string));
            }
        }

        public class ASIGNA_FORMATO_VIDEODataTable : TablaTipada<ASIGNA_FORMATO_VIDEORow> {
            internal readonly DataColumn idVideoColumn, formatoVideoColumn;

            public ASIGNA_FORMATO_VIDEODataTable() : base("ASIGNA_FORMATO_VIDEO") {
                idVideoColumn = Columna("idVideo", typeof(int));
                formatoVideoColumn = Columna("formatoVideo", typeof(string));
            }
        }

        public class ASIGNA_FORMATO_VIDEORow : DataRow {
            /// <summary>
            /// TablaTipada builds rows through reflection with NonPublic binding, which is why an
            /// internal constructor taking a DataRowBuilder is enough.
            /// </summary>
            internal ASIGNA_FORMATO_VIDEORow(DataRowBuilder rb) : base(rb) { }
        }

        public class ASIGNA_FORMATO_AUDIODataTable : TablaTipada<ASIGNA_FORMATO_AUDIORow> {
            internal readonly DataColumn idAudioColumn, formatoAudioColumn;

            public ASIGNA_FORMATO_AUDIODataTable() : base("ASIGNA_FORMATO_AUDIO") {
                idAudioColumn = Columna("idAudio", typeof(int));
                formatoAudioColumn = Columna("formatoAudio", typeof(string));
            }
        }

        public class ASIGNA_FORMATO_IMAGENDataTable : TablaTipada<ASIGNA_FORMATO_IMAGENRow> {
            internal readonly DataColumn idImagenColumn, formatoImagenColumn;

            public ASIGNA_FORMATO_IMAGENDataTable() : base("ASIGNA_FORMATO_IMAGEN") {
                idImagenColumn = Columna("idImagen", typeof(int));
                formatoImagenColumn = Columna("formatoImagen", typeof(string));
            }
        }

        public class CONTACTODataTable : TablaTipada<CONTACTORow> {
            internal readonly DataColumn idCampanyaColumn, direccionTerminalColumn, fechaColumn, recursoEnviadoColumn, enviadoColumn,
                rechazadoColumn, ningunFormatoValidoColumn, errorColumn, descripcionErrorColumn, numeroIntentosColumn,
                timeoutColumn, numeroIntentosErrorColumn, enviadoACentralColumn;

            public CONTACTODataTable() : base("CONTACTO") {
                idCampanyaColumn = Columna("idCampanya", typeof(int));
                direccionTerminalColumn = Columna("direccionTerminal", typeof(string));
                fechaColumn = Columna("fecha", typeof(DateTime));
                recursoEnviadoColumn = Columna("recursoEnviado", typeof(int));
                enviadoColumn = Columna("enviado", typeof(bool));
                rechazadoColumn = Columna("rechazado", typeof(bool));
                ningunFormatoValidoColumn = Columna("ningunFormatoValido", typeof(bool));
                errorColumn = Columna("error", typeof(bool));
                descripcionErrorColumn = Columna("descripcionError", typeof(string));
                numeroIntentosColumn = Columna("numeroIntentos", typeof(short));
                timeoutColumn = Columna("timeout", typeof(bool));
                numeroIntentosErrorColumn = Columna("numeroIntentosError", typeof(short));
                enviadoACentralColumn = Columna("enviadoACentral", typeof(bool));
            }
        }

        public class CONTACTORow : DataRow {
            private CONTACTODataTable tableCONTACTO;

            internal CONTACTORow(DataRowBuilder rb) : base(rb) {
                this.tableCONTACTO = ((CONTACTODataTable)(this.Table));
            }

            /// <summary>
            /// The contact accessors are read-only except enviadoACentral, which is the only column
            /// CONTACTOTableAdapter.Update writes.
            /// </summary>
            public int idCampanya { get { return ((int)(this[this.tableCONTACTO.idCampanyaColumn])); } }
            public string direccionTerminal { get { return ((string)(this[this.tableCONTACTO.direccionTerminalColumn])); } }
            public DateTime fecha { get { return ((DateTime)(this[this.tableCONTACTO.fechaColumn])); } }
            public int recursoEnviado { get { return ((int)(this[this.tableCONTACTO.recursoEnviadoColumn])); } }
            public bool enviado { get { return ((bool)(this[this.tableCONTACTO.enviadoColumn])); } }
            public bool rechazado { get { return ((bool)(this[this.tableCONTACTO.rechazadoColumn])); } }
            public bool ningunFormatoValido { get { return ((bool)(this[this.tableCONTACTO.ningunFormatoValidoColumn])); } }
            public bool error { get { return ((bool)(this[this.tableCONTACTO.errorColumn])); } }
            /// <summary>
            /// These two counters unbox to short, matching the column type.
            /// </summary>
            public short numeroIntentos { get { return ((short)(this[this.tableCONTACTO.numeroIntentosColumn])); } }
            public bool timeout { get { return ((bool)(this[this.tableCONTACTO.timeoutColumn])); } }
            public short numeroIntentosError { get { return ((short)(this[this.tableCONTACTO.numeroIntentosErrorColumn])); } }

            public bool enviadoACentral {
                get { return ((bool)(this[this.tableCONTACTO.enviadoACentralColumn])); }
                set { this[this.tableCONTACTO.enviadoACentralColumn] = value; }
            }
        }

        public class TERMINALDataTable : TablaTipada<TERMINALRow> {
            internal readonly DataColumn direccionColumn, nombreColumn, enviadoACentralColumn;

            public TERMINALDataTable() : base("TERMINAL") {
                direccionColumn = Columna("direccion", typeof(string));
                nombreColumn = Columna("nombre", typeof(string));
                enviadoACentralColumn = Columna("enviadoACentral", typeof(bool));
            }
        }

        public class TERMINALRow : DataRow {
            private TERMINALDataTable tableTERMINAL;

            internal TERMINALRow(DataRowBuilder rb) : base(rb) {
                this.tableTERMINAL = ((TERMINALDataTable)(this.Table));
            }

            /// <summary>
            /// As with the contact rows, only enviadoACentral can be changed, because that is the
            /// only column TERMINALTableAdapter.Update sends.
            /// </summary>
            public string direccion { get { return ((string)(this[this.tableTERMINAL.direccionColumn])); } }
            public string nombre { get { return ((string)(this[this.tableTERMINAL.nombreColumn])); } }

            public bool enviadoACentral {
                get { return ((bool)(this[this.tableTERMINAL.enviadoACentralColumn])); }
                set { this[this.tableTERMINAL.enviadoACentralColumn] = value; }
            }
        }
    }
}

namespace RalmeTec.Datasets.DsActualizacionDesdeCentralTableAdapters {
    using System.ComponentModel;

    /// <summary>What every adapter of this DataSet shares: ClearBeforeFill, true unless changed.</summary>
    [DesignerCategory("code")]
    public class AdaptadorTabla : Component {
        /// <summary>
        /// When this is true, the Fill methods empty the table before loading it; when it is false,
        /// the new rows are appended to what is already there.
        /// </summary>
        private bool clearBeforeFill = true;

        public bool ClearBeforeFill {
            get { return clearBeforeFill; }
            set { clearBeforeFill = value; }
        }
    }

    public class CAMPANYATableAdapter : AdaptadorTabla {
        // Only campaigns that came from the central server: the others have no central id to match.
        public virtual int Fill(DsActualizacionDesdeCentral.CAMPANYADataTable dataTable) {
            // SELECT * matches columns by name. Any database column not defined in
            // CAMPANYADataTable is added to the table by Fill, following the adapter's default
            // schema handling.
            return AccesoDatos.Llenar(dataTable, ClearBeforeFill, "SELECT * FROM CAMPANYA WHERE idCampanyaCentral IS NOT NULL");
        }

        // Inserts the added rows, updates the modified ones and deletes the deleted ones.
        public virtual int Update(DsActualizacionDesdeCentral.CAMPANYADataTable dataTable) {
            // The statements run in three passes: deletions, then modifications, then additions.
            // The return value is their total; one deleted, two modified and one added row that
            // each touch one record give 4.
            int filas = 0;
            // A deleted row only has its original version, so its key must be read with
            // DataRowVersion.Original.
            foreach (DataRow fila in dataTable.Select(null, null, DataViewRowState.Deleted))
                filas += AccesoDatos.Ejecutar("DELETE FROM CAMPANYA WHERE idCampanya = ?", fila["idCampanya", DataRowVersion.Original]);
            // The UPDATE leaves enCurso and idCampanyaCentral untouched and finds the row by its
            // current idCampanya.
            foreach (DataRow fila in dataTable.Select(null, null, DataViewRowState.ModifiedCurrent))
                filas += AccesoDatos.Ejecutar("UPDATE CAMPANYA SET nombreCampanya = ?, fechaCreacion = ?, fechaInicio = ?, fechaFin = ?, finalizada = ?, abortada = ?, motivoAborto = ?, videoCampanya = ?, prioridadVideo = ?, audioCampanya = ?, prioridadAudio = ?, imagenCampanya = ?, prioridadImagen = ?, textoCampanya = ?, prioridadTexto = ?, aplicacionJava = ?, prioridadAplicacionJava = ?, remitente = ?, intentosConexionDispositivo = ?, intentosConexionError = ? WHERE idCampanya = ?",
                    fila["nombreCampanya"], fila["fechaCreacion"], fila["fechaInicio"], fila["fechaFin"], fila["finalizada"], fila["abortada"], fila["motivoAborto"],
                    fila["videoCampanya"], fila["prioridadVideo"], fila["audioCampanya"], fila["prioridadAudio"], fila["imagenCampanya"], fila["prioridadImagen"],
                    fila["textoCampanya"], fila["prioridadTexto"], fila["aplicacionJava"], fila["prioridadAplicacionJava"], fila["remitente"],
                    fila["intentosConexionDispositivo"], fila["intentosConexionError"], fila["idCampanya"]);
            // The INSERT lists no idCampanya column, so the value held in the new row is not sent
            // to the database.
            foreach (DataRow fila in dataTable.Select(null, null, DataViewRowState.Added))
                filas += AccesoDatos.Ejecutar("INSERT INTO CAMPANYA (nombreCampanya, fechaCreacion, fechaInicio, fechaFin, finalizada, abortada, motivoAborto, videoCampanya, prioridadVideo, audioCampanya, prioridadAudio, imagenCampanya, prioridadImagen, textoCampanya, prioridadTexto, aplicacionJava, prioridadAplicacionJava, remitente, intentosConexionDispositivo, intentosConexionError, idCampanyaCentral) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    fila["nombreCampanya"], fila["fechaCreacion"], fila["fechaInicio"], fila["fechaFin"], fila["finalizada"], fila["abortada"], fila["motivoAborto"],
                    fila["videoCampanya"], fila["prioridadVideo"], fila["audioCampanya"], fila["prioridadAudio"], fila["imagenCampanya"], fila["prioridadImagen"],
                    fila["textoCampanya"], fila["prioridadTexto"], fila["aplicacionJava"], fila["prioridadAplicacionJava"], fila["remitente"],
                    fila["intentosConexionDispositivo"], fila["intentosConexionError"], fila["idCampanyaCentral"]);
            // Changes are accepted only after all three passes succeed. If a statement throws,
            // nothing is accepted, and calling Update again resends the statements that already
            // ran as well.
            dataTable.AcceptChanges();
            return filas;
        }
    }

    public class RECURSOTableAdapter : AdaptadorTabla {
        public virtual int FillByIdRecurso(DsActualizacionDesdeCentral.RECURSODataTable dataTable, int idRecurso) {
            // The result is the number of rows read, which is 0 when no resource has this local
            // id.
            return AccesoDatos.Llenar(dataTable, ClearBeforeFill, "SELECT * FROM RECURSO WHERE idRecurso = ?", idRecurso);
        }

        public virtual int Insert(string descripcion, string rutaFichero, string nombreFichero, DateTime fechaCreacion, int idRecursoCentral) {
            // The row goes straight to the database without passing through a DataTable, and no
            // local idRecurso is given.
            return AccesoDatos.Ejecutar("INSERT INTO RECURSO (descripcion, rutaFichero, nombreFichero, fechaCreacion, idRecursoCentral) VALUES (?, ?, ?, ?, ?)",
                descripcion, rutaFichero, nombreFichero, fechaCreacion, idRecursoCentral);
        }
    }

    public class VIDEOTableAdapter : AdaptadorTabla {
        /// <summary>
        /// idVideo is the idRecurso of the resource row it belongs to, as the RECURSOVIDEO relation
        /// shows, so the resource must be known first.
        /// </summary>
        public virtual int Insert(int idVideo) {
            return AccesoDatos.Ejecutar("INSERT INTO VIDEO (idVideo) VALUES (?)", idVideo);
        }
    }

    public class AUDIOTableAdapter : AdaptadorTabla {
        public virtual int Insert(int idAudio) {
            return AccesoDatos.Ejecutar("INSERT INTO AUDIO (idAudio) VALUES (?)", idAudio);
        }
    }

    public class IMAGENTableAdapter : AdaptadorTabla {
        public virtual int Insert(int idImagen) {
            return AccesoDatos.Ejecutar("INSERT INTO IMAGEN (idImagen) VALUES (?)", idImagen);
        }
    }

    public class TEXTOTableAdapter : AdaptadorTabla {
        /// <summary>
        /// The same pattern holds for texts: idTexto is the resource's own id, and extension is
        /// stored next to it.
        /// </summary>
        public virtual int Insert(int idTexto, string extension) {
            return AccesoDatos.Ejecutar("INSERT INTO TEXTO (idTexto, extension) VALUES (?, ?)", idTexto, extension);
        }
    }

    public class APLICACION_JAVATableAdapter : AdaptadorTabla {
        public virtual int Insert(int IdAplicacionJava, string perfilMIDP) {
            return AccesoDatos.Ejecutar("INSERT INTO APLICACION_JAVA (IdAplicacionJava, perfilMIDP) VALUES (?, ?)", IdAplicacionJava, perfilMIDP);
        }
    }

    public class ASIGNA_FORMATO_VIDEOTableAdapter : AdaptadorTabla {
        /// <summary>
        /// One row is added per format of a video. ExisteFormatoVideoRecurso can tell whether a
        /// pair is already stored before inserting it again.
        /// </summary>
        public virtual int Insert(int idVideo, string formatoVideo) {
            return AccesoDatos.Ejecutar("INSERT INTO ASIGNA_FORMATO_VIDEO (idVideo, formatoVideo) VALUES (?, ?)", idVideo, formatoVideo);
        }
    }

    public class ASIGNA_FORMATO_AUDIOTableAdapter : AdaptadorTabla {
        public virtual int Insert(int idAudio, string formatoAudio) {
            return AccesoDatos.Ejecutar("INSERT INTO ASIGNA_FORMATO_AUDIO (idAudio, formatoAudio) VALUES (?, ?)", idAudio, formatoAudio);
        }
    }

    public class ASIGNA_FORMATO_IMAGENTableAdapter : AdaptadorTabla {
        public virtual int Insert(int idImagen, string formatoImagen) {
            return AccesoDatos.Ejecutar("INSERT INTO ASIGNA_FORMATO_IMAGEN (idImagen, formatoImagen) VALUES (?, ?)", idImagen, formatoImagen);
        }
    }

    public class CONTACTOTableAdapter : AdaptadorTabla {
        // The contacts not yet sent to the central server.
        public virtual int Fill(DsActualizacionDesdeCentral.CONTACTODataTable dataTable) {
            // Only contacts with enviadoACentral = 0 are read, so every filled row is one still
            // waiting to be uploaded.
            return AccesoDatos.Llenar(dataTable, ClearBeforeFill, "SELECT idCampanya, direccionTerminal, fecha, recursoEnviado, enviado, rechazado, ningunFormatoValido, error, descripcionError, numeroIntentos, timeout, numeroIntentosError, enviadoACentral FROM CONTACTO WHERE enviadoACentral = 0");
        }

        public virtual int Update(DsActualizacionDesdeCentral.CONTACTODataTable dataTable) {
            // Only modified rows are sent, and only their enviadoACentral value. The WHERE clause
            // uses the current key values, which never change in memory because their accessors
            // are read-only.
            int filas = 0;
            foreach (DataRow fila in dataTable.Select(null, null, DataViewRowState.ModifiedCurrent))
                filas += AccesoDatos.Ejecutar("UPDATE CONTACTO SET enviadoACentral = ? WHERE idCampanya = ? AND direccionTerminal = ?", fila["enviadoACentral"], fila["idCampanya"], fila["direccionTerminal"]);
            // All rows are accepted at once at the end; if an UPDATE throws, none are accepted.
            dataTable.AcceptChanges();
            return filas;
        }
    }

    public class TERMINALTableAdapter : AdaptadorTabla {
        // The phones seen that are not yet sent to the central server.
        public virtual int Fill(DsActualizacionDesdeCentral.TERMINALDataTable dataTable) {
            // Only phones with enviadoACentral = 0 are loaded.
            return AccesoDatos.Llenar(dataTable, ClearBeforeFill, "SELECT direccion, nombre, enviadoACentral FROM TERMINAL WHERE enviadoACentral = 0");
        }

        public virtual int Update(DsActualizacionDesdeCentral.TERMINALDataTable dataTable) {
            int filas = 0;
            // As with contacts, only enviadoACentral is written, found by the current direccion,
            // and the changes are accepted once at the end.
            foreach (DataRow fila in dataTable.Select(null, null, DataViewRowState.ModifiedCurrent))
                filas += AccesoDatos.Ejecutar("UPDATE TERMINAL SET enviadoACentral = ? WHERE direccion = ?", fila["enviadoACentral"], fila["direccion"]);
            dataTable.AcceptChanges();
            return filas;
        }
    }

    /// <summary>
    /// This adapter only runs single queries and fills no table, so it derives from Component
    /// rather than AdaptadorTabla.
    /// </summary>
    public class QueriesTableAdapter : Component {
        public virtual int? RecuperarIdCampanyaCentral(int idCampanya) {
            // Null comes back both when no campaign has this id and when its idCampanyaCentral is
            // NULL, because Escalar turns DBNull into null.
            return AccesoDatos.EscalarEntero("SELECT idCampanyaCentral FROM CAMPANYA WHERE idCampanya = ?", idCampanya);
        }

        public virtual int? ObteneridRecursoCentral(int idRecurso) {
            return AccesoDatos.EscalarEntero("SELECT idRecursoCentral FROM RECURSO WHERE idRecurso = ?", idRecurso);
        }

        public virtual int? ExisteRecurso(int idRecursoCentral) {
            // COUNT(*) gives 0 when the resource is absent, so a positive value means at least one
            // local copy exists.
            return AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM RECURSO WHERE idRecursoCentral = ?", idRecursoCentral);
        }

        // The local id of a central resource, DBNull when there is none (also for a DBNull id),
        // so that it can be stored as it is in a campaign's resource column.
        public virtual object RecuperarRecurso(object idRecursoCentral) {
            // EscalarEntero returns an int?; casting it to object boxes the int, or gives null
            // when there is none, and the ?? then turns that null into DBNull. For example, if
            // central resource 7 is stored locally as 12, the result is the boxed 12.
            return (object)AccesoDatos.EscalarEntero("SELECT idRecurso FROM RECURSO WHERE idRecursoCentral = ?", idRecursoCentral) ?? DBNull.Value;
        }

        public virtual int? ExisteFormatoVideoRecurso(int idVideo, string formatoVideo) {
            // The result is 0 when this video does not yet have that format stored, and greater
            // than 0 when it does.
            return AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM ASIGNA_FORMATO_VIDEO WHERE idVideo = ? AND formatoVideo = ?", idVideo, formatoVideo);
        }

        public virtual int? ExisteFormatoAudio(int idAudio, string formatoAudio) {
            return AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM ASIGNA_FORMATO_AUDIO WHERE idAudio = ? AND formatoAudio = ?", idAudio, formatoAudio);
        }

        public virtual int? ExisteFormatoImagen(int idImagen, string formatoImagen) {
            return AccesoDatos.EscalarEntero("SELECT COUNT(*) FROM ASIGNA_FORMATO_IMAGEN WHERE idImagen = ? AND formatoImagen = ?", idImagen, formatoImagen);
        }

        // The resource goes together with its kind's row and its formats.
        public virtual int BorrarRecurso(int idRecurso) {
            // One idRecurso is used against every table because each kind's row and its formats
            // carry the resource's own id; statements that match no row simply delete nothing.
            // Formats go before their kind's row, and every kind's row before RECURSO. Each
            // statement runs on its own connection, so a failure part way through keeps the
            // deletions already made.
            foreach (string sql in new string[] { "DELETE FROM ASIGNA_FORMATO_VIDEO WHERE idVideo = ?", "DELETE FROM ASIGNA_FORMATO_AUDIO WHERE idAudio = ?",
                "DELETE FROM ASIGNA_FORMATO_IMAGEN WHERE idImagen = ?", "DELETE FROM VIDEO WHERE idVideo = ?", "DELETE FROM AUDIO WHERE idAudio = ?",
                "DELETE FROM IMAGEN WHERE idImagen = ?", "DELETE FROM TEXTO WHERE idTexto = ?", "DELETE FROM APLICACION_JAVA WHERE IdAplicacionJava = ?" })
                AccesoDatos.Ejecutar(sql, idRecurso);
            // Only the RECURSO deletion is counted in the result, which is 0 when no resource has
            // this id.
            return AccesoDatos.Ejecutar("DELETE FROM RECURSO WHERE idRecurso = ?", idRecurso);
        }
    }
}
