#pragma warning disable 1591

namespace RalmeTec.Datasets {
    public partial class DsActualizacionDesdeCentral : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CAMPANYARow : global::System.Data.DataRow {
            
            private CAMPANYADataTable tableCAMPANYA;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfechaCreacionNull() {
                return this.IsNull(this.tableCAMPANYA.fechaCreacionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfechaCreacionNull() {
                this[this.tableCAMPANYA.fechaCreacionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfechaInicioNull() {
                return this.IsNull(this.tableCAMPANYA.fechaInicioColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfechaInicioNull() {
                this[this.tableCAMPANYA.fechaInicioColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfechaFinNull() {
                return this.IsNull(this.tableCAMPANYA.fechaFinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfechaFinNull() {
                this[this.tableCAMPANYA.fechaFinColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfinalizadaNull() {
                return this.IsNull(this.tableCAMPANYA.finalizadaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfinalizadaNull() {
                this[this.tableCAMPANYA.finalizadaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsenCursoNull() {
                return this.IsNull(this.tableCAMPANYA.enCursoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetenCursoNull() {
                this[this.tableCAMPANYA.enCursoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsvideoCampanyaNull() {
                return this.IsNull(this.tableCAMPANYA.videoCampanyaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetvideoCampanyaNull() {
                this[this.tableCAMPANYA.videoCampanyaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsprioridadVideoNull() {
                return this.IsNull(this.tableCAMPANYA.prioridadVideoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetprioridadVideoNull() {
                this[this.tableCAMPANYA.prioridadVideoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsaudioCampanyaNull() {
                return this.IsNull(this.tableCAMPANYA.audioCampanyaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetaudioCampanyaNull() {
                this[this.tableCAMPANYA.audioCampanyaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsprioridadAudioNull() {
                return this.IsNull(this.tableCAMPANYA.prioridadAudioColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetprioridadAudioNull() {
                this[this.tableCAMPANYA.prioridadAudioColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsimagenCampanyaNull() {
                return this.IsNull(this.tableCAMPANYA.imagenCampanyaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetimagenCampanyaNull() {
                this[this.tableCAMPANYA.imagenCampanyaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsprioridadImagenNull() {
                return this.IsNull(this.tableCAMPANYA.prioridadImagenColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetprioridadImagenNull() {
                this[this.tableCAMPANYA.prioridadImagenColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstextoCampanyaNull() {
                return this.IsNull(this.tableCAMPANYA.textoCampanyaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettextoCampanyaNull() {
                this[this.tableCAMPANYA.textoCampanyaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsprioridadTextoNull() {
                return this.IsNull(this.tableCAMPANYA.prioridadTextoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetprioridadTextoNull() {
                this[this.tableCAMPANYA.prioridadTextoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsabortadaNull() {
                return this.IsNull(this.tableCAMPANYA.abortadaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetabortadaNull() {
                this[this.tableCAMPANYA.abortadaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsmotivoAbortoNull() {
                return this.IsNull(this.tableCAMPANYA.motivoAbortoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetmotivoAbortoNull() {
                this[this.tableCAMPANYA.motivoAbortoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsaplicacionJavaNull() {
                return this.IsNull(this.tableCAMPANYA.aplicacionJavaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetaplicacionJavaNull() {
                this[this.tableCAMPANYA.aplicacionJavaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsprioridadAplicacionJavaNull() {
                return this.IsNull(this.tableCAMPANYA.prioridadAplicacionJavaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetprioridadAplicacionJavaNull() {
                this[this.tableCAMPANYA.prioridadAplicacionJavaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsremitenteNull() {
                return this.IsNull(this.tableCAMPANYA.remitenteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetremitenteNull() {
                this[this.tableCAMPANYA.remitenteColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsintentosConexionDispositivoNull() {
                return this.IsNull(this.tableCAMPANYA.intentosConexionDispositivoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetintentosConexionDispositivoNull() {
                this[this.tableCAMPANYA.intentosConexionDispositivoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsintentosConexionErrorNull() {
                return this.IsNull(this.tableCAMPANYA.intentosConexionErrorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetintentosConexionErrorNull() {
                this[this.tableCAMPANYA.intentosConexionErrorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidCampanyaCentralNull() {
                return this.IsNull(this.tableCAMPANYA.idCampanyaCentralColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidCampanyaCentralNull() {
                this[this.tableCAMPANYA.idCampanyaCentralColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CONTACTORow[] GetCONTACTORows() {
                if ((this.Table.ChildRelations["CAMPANYACONTACTO"] == null)) {
                    return new CONTACTORow[0];
                }
                else {
                    return ((CONTACTORow[])(base.GetChildRows(this.Table.ChildRelations["CAMPANYACONTACTO"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RECURSORow : global::System.Data.DataRow {
            
            private RECURSODataTable tableRECURSO;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RECURSORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableRECURSO = ((RECURSODataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idRecurso {
                get {
                    return ((int)(this[this.tableRECURSO.idRecursoColumn]));
                }
                set {
                    this[this.tableRECURSO.idRecursoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string descripcion {
                get {
                    try {
                        return ((string)(this[this.tableRECURSO.descripcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'descripcion\' in table \'RECURSO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRECURSO.descripcionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string rutaFichero {
                get {
                    try {
                        return ((string)(this[this.tableRECURSO.rutaFicheroColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'rutaFichero\' in table \'RECURSO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRECURSO.rutaFicheroColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string nombreFichero {
                get {
                    try {
                        return ((string)(this[this.tableRECURSO.nombreFicheroColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'nombreFichero\' in table \'RECURSO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRECURSO.nombreFicheroColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime fechaCreacion {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRECURSO.fechaCreacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'fechaCreacion\' in table \'RECURSO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRECURSO.fechaCreacionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idRecursoCentral {
                get {
                    try {
                        return ((int)(this[this.tableRECURSO.idRecursoCentralColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idRecursoCentral\' in table \'RECURSO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRECURSO.idRecursoCentralColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdescripcionNull() {
                return this.IsNull(this.tableRECURSO.descripcionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdescripcionNull() {
                this[this.tableRECURSO.descripcionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsrutaFicheroNull() {
                return this.IsNull(this.tableRECURSO.rutaFicheroColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetrutaFicheroNull() {
                this[this.tableRECURSO.rutaFicheroColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsnombreFicheroNull() {
                return this.IsNull(this.tableRECURSO.nombreFicheroColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetnombreFicheroNull() {
                this[this.tableRECURSO.nombreFicheroColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfechaCreacionNull() {
                return this.IsNull(this.tableRECURSO.fechaCreacionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfechaCreacionNull() {
                this[this.tableRECURSO.fechaCreacionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidRecursoCentralNull() {
                return this.IsNull(this.tableRECURSO.idRecursoCentralColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidRecursoCentralNull() {
                this[this.tableRECURSO.idRecursoCentralColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public APLICACION_JAVARow[] GetAPLICACION_JAVARows() {
                if ((this.Table.ChildRelations["RECURSOAPLICACION_JAVA"] == null)) {
                    return new APLICACION_JAVARow[0];
                }
                else {
                    return ((APLICACION_JAVARow[])(base.GetChildRows(this.Table.ChildRelations["RECURSOAPLICACION_JAVA"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TEXTORow[] GetTEXTORows() {
                if ((this.Table.ChildRelations["RECURSOTEXTO"] == null)) {
                    return new TEXTORow[0];
                }
                else {
                    return ((TEXTORow[])(base.GetChildRows(this.Table.ChildRelations["RECURSOTEXTO"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IMAGENRow[] GetIMAGENRows() {
                if ((this.Table.ChildRelations["RECURSOIMAGEN"] == null)) {
                    return new IMAGENRow[0];
                }
                else {
                    return ((IMAGENRow[])(base.GetChildRows(this.Table.ChildRelations["RECURSOIMAGEN"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AUDIORow[] GetAUDIORows() {
                if ((this.Table.ChildRelations["RECURSOAUDIO"] == null)) {
                    return new AUDIORow[0];
                }
                else {
                    return ((AUDIORow[])(base.GetChildRows(this.Table.ChildRelations["RECURSOAUDIO"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VIDEORow[] GetVIDEORows() {
                if ((this.Table.ChildRelations["RECURSOVIDEO"] == null)) {
                    return new VIDEORow[0];
                }
                else {
                    return ((VIDEORow[])(base.GetChildRows(this.Table.ChildRelations["RECURSOVIDEO"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CONTACTORow[] GetCONTACTORows() {
                if ((this.Table.ChildRelations["RECURSOCONTACTO"] == null)) {
                    return new CONTACTORow[0];
                }
                else {
                    return ((CONTACTORow[])(base.GetChildRows(this.Table.ChildRelations["RECURSOCONTACTO"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class VIDEORow : global::System.Data.DataRow {
            
            private VIDEODataTable tableVIDEO;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VIDEORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVIDEO = ((VIDEODataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idVideo {
                get {
                    return ((int)(this[this.tableVIDEO.idVideoColumn]));
                }
                set {
                    this[this.tableVIDEO.idVideoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RECURSORow RECURSORow {
                get {
                    return ((RECURSORow)(this.GetParentRow(this.Table.ParentRelations["RECURSOVIDEO"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["RECURSOVIDEO"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ASIGNA_FORMATO_VIDEORow[] GetASIGNA_FORMATO_VIDEORows() {
                if ((this.Table.ChildRelations["VIDEOASIGNA_FORMATO_VIDEO"] == null)) {
                    return new ASIGNA_FORMATO_VIDEORow[0];
                }
                else {
                    return ((ASIGNA_FORMATO_VIDEORow[])(base.GetChildRows(this.Table.ChildRelations["VIDEOASIGNA_FORMATO_VIDEO"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CAMPANYARow[] GetCAMPANYARows() {
                if ((this.Table.ChildRelations["VIDEOCAMPANYA"] == null)) {
                    return new CAMPANYARow[0];
                }
                else {
                    return ((CAMPANYARow[])(base.GetChildRows(this.Table.ChildRelations["VIDEOCAMPANYA"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AUDIORow : global::System.Data.DataRow {
            
            private AUDIODataTable tableAUDIO;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AUDIORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAUDIO = ((AUDIODataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idAudio {
                get {
                    return ((int)(this[this.tableAUDIO.idAudioColumn]));
                }
                set {
                    this[this.tableAUDIO.idAudioColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RECURSORow RECURSORow {
                get {
                    return ((RECURSORow)(this.GetParentRow(this.Table.ParentRelations["RECURSOAUDIO"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["RECURSOAUDIO"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ASIGNA_FORMATO_AUDIORow[] GetASIGNA_FORMATO_AUDIORows() {
                if ((this.Table.ChildRelations["AUDIOASIGNA_FORMATO_AUDIO"] == null)) {
                    return new ASIGNA_FORMATO_AUDIORow[0];
                }
                else {
                    return ((ASIGNA_FORMATO_AUDIORow[])(base.GetChildRows(this.Table.ChildRelations["AUDIOASIGNA_FORMATO_AUDIO"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CAMPANYARow[] GetCAMPANYARows() {
                if ((this.Table.ChildRelations["AUDIOCAMPANYA"] == null)) {
                    return new CAMPANYARow[0];
                }
                else {
                    return ((CAMPANYARow[])(base.GetChildRows(this.Table.ChildRelations["AUDIOCAMPANYA"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class IMAGENRow : global::System.Data.DataRow {
            
            private IMAGENDataTable tableIMAGEN;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IMAGENRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIMAGEN = ((IMAGENDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idImagen {
                get {
                    return ((int)(this[this.tableIMAGEN.idImagenColumn]));
                }
                set {
                    this[this.tableIMAGEN.idImagenColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RECURSORow RECURSORow {
                get {
                    return ((RECURSORow)(this.GetParentRow(this.Table.ParentRelations["RECURSOIMAGEN"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["RECURSOIMAGEN"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ASIGNA_FORMATO_IMAGENRow[] GetASIGNA_FORMATO_IMAGENRows() {
                if ((this.Table.ChildRelations["IMAGENASIGNA_FORMATO_IMAGEN"] == null)) {
                    return new ASIGNA_FORMATO_IMAGENRow[0];
                }
                else {
                    return ((ASIGNA_FORMATO_IMAGENRow[])(base.GetChildRows(this.Table.ChildRelations["IMAGENASIGNA_FORMATO_IMAGEN"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CAMPANYARow[] GetCAMPANYARows() {
                if ((this.Table.ChildRelations["IMAGENCAMPANYA"] == null)) {
                    return new CAMPANYARow[0];
                }
                else {
                    return ((CAMPANYARow[])(base.GetChildRows(this.Table.ChildRelations["IMAGENCAMPANYA"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TEXTORow : global::System.Data.DataRow {
            
            private TEXTODataTable tableTEXTO;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TEXTORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTEXTO = ((TEXTODataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idTexto {
                get {
                    return ((int)(this[this.tableTEXTO.idTextoColumn]));
                }
                set {
                    this[this.tableTEXTO.idTextoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string extension {
                get {
                    try {
                        return ((string)(this[this.tableTEXTO.extensionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'extension\' in table \'TEXTO\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTEXTO.extensionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RECURSORow RECURSORow {
                get {
                    return ((RECURSORow)(this.GetParentRow(this.Table.ParentRelations["RECURSOTEXTO"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["RECURSOTEXTO"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsextensionNull() {
                return this.IsNull(this.tableTEXTO.extensionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetextensionNull() {
                this[this.tableTEXTO.extensionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CAMPANYARow[] GetCAMPANYARows() {
                if ((this.Table.ChildRelations["TEXTOCAMPANYA"] == null)) {
                    return new CAMPANYARow[0];
                }
                else {
                    return ((CAMPANYARow[])(base.GetChildRows(this.Table.ChildRelations["TEXTOCAMPANYA"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class APLICACION_JAVARow : global::System.Data.DataRow {

            private APLICACION_JAVADataTable tableAPLICACION_JAVA;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal APLICACION_JAVARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAPLICACION_JAVA = ((APLICACION_JAVADataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IdAplicacionJava {
                get {
                    return ((int)(this[this.tableAPLICACION_JAVA.IdAplicacionJavaColumn]));
                }
                set {
                    this[this.tableAPLICACION_JAVA.IdAplicacionJavaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string perfilMIDP {
                get {
                    try {
                        return ((string)(this[this.tableAPLICACION_JAVA.perfilMIDPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'perfilMIDP\' in table \'APLICACION_JAVA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAPLICACION_JAVA.perfilMIDPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RECURSORow RECURSORow {
                get {
                    return ((RECURSORow)(this.GetParentRow(this.Table.ParentRelations["RECURSOAPLICACION_JAVA"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["RECURSOAPLICACION_JAVA"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsperfilMIDPNull() {
                return this.IsNull(this.tableAPLICACION_JAVA.perfilMIDPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetperfilMIDPNull() {
                this[this.tableAPLICACION_JAVA.perfilMIDPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CAMPANYARow[] GetCAMPANYARows() {
                if ((this.Table.ChildRelations["APLICACION_JAVACAMPANYA"] == null)) {
                    return new CAMPANYARow[0];
                }
                else {
                    return ((CAMPANYARow[])(base.GetChildRows(this.Table.ChildRelations["APLICACION_JAVACAMPANYA"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ASIGNA_FORMATO_AUDIORow : global::System.Data.DataRow {
            
            private ASIGNA_FORMATO_AUDIODataTable tableASIGNA_FORMATO_AUDIO;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ASIGNA_FORMATO_AUDIORow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableASIGNA_FORMATO_AUDIO = ((ASIGNA_FORMATO_AUDIODataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idAudio {
                get {
                    return ((int)(this[this.tableASIGNA_FORMATO_AUDIO.idAudioColumn]));
                }
                set {
                    this[this.tableASIGNA_FORMATO_AUDIO.idAudioColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string formatoAudio {
                get {
                    return ((string)(this[this.tableASIGNA_FORMATO_AUDIO.formatoAudioColumn]));
                }
                set {
                    this[this.tableASIGNA_FORMATO_AUDIO.formatoAudioColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AUDIORow AUDIORow {
                get {
                    return ((AUDIORow)(this.GetParentRow(this.Table.ParentRelations["AUDIOASIGNA_FORMATO_AUDIO"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["AUDIOASIGNA_FORMATO_AUDIO"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ASIGNA_FORMATO_IMAGENRow : global::System.Data.DataRow {
            
            private ASIGNA_FORMATO_IMAGENDataTable tableASIGNA_FORMATO_IMAGEN;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ASIGNA_FORMATO_IMAGENRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableASIGNA_FORMATO_IMAGEN = ((ASIGNA_FORMATO_IMAGENDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idImagen {
                get {
                    return ((int)(this[this.tableASIGNA_FORMATO_IMAGEN.idImagenColumn]));
                }
                set {
                    this[this.tableASIGNA_FORMATO_IMAGEN.idImagenColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
