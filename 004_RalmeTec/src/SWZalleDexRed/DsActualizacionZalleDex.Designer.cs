namespace RalmeTec.SWZalleDexRed {
    using System;
    using System.Data;
    
    
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [System.Xml.Serialization.XmlRootAttribute("DsActualizacionZalleDex")]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class DsActualizacionZalleDex : DataSet {
        
        private CAMPANYADataTable tableCAMPANYA;
        
        private EMISOR_CAMPANYASDataTable tableEMISOR_CAMPANYAS;
        
        private ObtenerRecursosCampanyasEmisorDataTable tableObtenerRecursosCampanyasEmisor;

        private System.Data.SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DsActualizacionZalleDex() {
            this.BeginInit();
            this.InitClass();
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected DsActualizacionZalleDex(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                System.Data.DataSet ds = new System.Data.DataSet();
                ds.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema)));
                if ((ds.Tables["CAMPANYA"] != null)) {
                    base.Tables.Add(new CAMPANYADataTable(ds.Tables["CAMPANYA"]));
                }
                if ((ds.Tables["EMISOR_CAMPANYAS"] != null)) {
                    base.Tables.Add(new EMISOR_CAMPANYASDataTable(ds.Tables["EMISOR_CAMPANYAS"]));
                }
                if ((ds.Tables["ObtenerRecursosCampanyasEmisor"] != null)) {
                    base.Tables.Add(new ObtenerRecursosCampanyasEmisorDataTable(ds.Tables["ObtenerRecursosCampanyasEmisor"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CAMPANYADataTable CAMPANYA {
            get {
                return this.tableCAMPANYA;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EMISOR_CAMPANYASDataTable EMISOR_CAMPANYAS {
            get {
                return this.tableEMISOR_CAMPANYAS;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ObtenerRecursosCampanyasEmisorDataTable ObtenerRecursosCampanyasEmisor {
            get {
                return this.tableObtenerRecursosCampanyasEmisor;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override DataSet Clone() {
            DsActualizacionZalleDex cln = ((DsActualizacionZalleDex)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                System.Data.DataSet ds = new System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["CAMPANYA"] != null)) {
                    base.Tables.Add(new CAMPANYADataTable(ds.Tables["CAMPANYA"]));
                }
                if ((ds.Tables["EMISOR_CAMPANYAS"] != null)) {
                    base.Tables.Add(new EMISOR_CAMPANYASDataTable(ds.Tables["EMISOR_CAMPANYAS"]));
                }
                if ((ds.Tables["ObtenerRecursosCampanyasEmisor"] != null)) {
                    base.Tables.Add(new ObtenerRecursosCampanyasEmisorDataTable(ds.Tables["ObtenerRecursosCampanyasEmisor"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableCAMPANYA = ((CAMPANYADataTable)(base.Tables["CAMPANYA"]));
            if ((initTable == true)
                        && (this.tableCAMPANYA != null)) {
                this.tableCAMPANYA.InitVars();
            }
            this.tableEMISOR_CAMPANYAS = ((EMISOR_CAMPANYASDataTable)(base.Tables["EMISOR_CAMPANYAS"]));
            if ((initTable == true)
                        && (this.tableEMISOR_CAMPANYAS != null)) {
                this.tableEMISOR_CAMPANYAS.InitVars();
            }
            this.tableObtenerRecursosCampanyasEmisor = ((ObtenerRecursosCampanyasEmisorDataTable)(base.Tables["ObtenerRecursosCampanyasEmisor"]));
            if ((initTable == true)
                        && (this.tableObtenerRecursosCampanyasEmisor != null)) {
                this.tableObtenerRecursosCampanyasEmisor.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DsActualizacionZalleDex";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DsActualizacionZalleDex.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableCAMPANYA = new CAMPANYADataTable();
            base.Tables.Add(this.tableCAMPANYA);
            this.tableEMISOR_CAMPANYAS = new EMISOR_CAMPANYASDataTable();
            base.Tables.Add(this.tableEMISOR_CAMPANYAS);
            this.tableObtenerRecursosCampanyasEmisor = new ObtenerRecursosCampanyasEmisorDataTable();
            base.Tables.Add(this.tableObtenerRecursosCampanyasEmisor);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCAMPANYA() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeEMISOR_CAMPANYAS() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeObtenerRecursosCampanyasEmisor() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(System.Xml.Schema.XmlSchemaSet xs) {
            DsActualizacionZalleDex ds = new DsActualizacionZalleDex();
            System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
            System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            System.Xml.Schema.XmlSchemaAny any = new System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class CAMPANYADataTable : DataTable, global::System.Collections.IEnumerable {
            
            private DataColumn columnidCampanya;
            
            private DataColumn columnnombreCampanya;
            
            private DataColumn columnfechaCreacion;
            
            private DataColumn columnfechaInicio;
            
            private DataColumn columnfechaFin;
            
            private DataColumn columnfinalizada;
            
            private DataColumn columnenCurso;
            
            private DataColumn columnvideoCampanya;
            
            private DataColumn columnprioridadVideo;
            
            private DataColumn columnaudioCampanya;
            
            private DataColumn columnprioridadAudio;
            
            private DataColumn columnimagenCampanya;
            
            private DataColumn columnprioridadImagen;
            
            private DataColumn columntextoCampanya;
            
            private DataColumn columnprioridadTexto;
            
            private DataColumn columnabortada;
            
            private DataColumn columnmotivoAborto;
            
            private DataColumn columnaplicacionJava;
            
            private DataColumn columnprioridadAplicacionJava;
            
            private DataColumn columnremitente;
            
            private DataColumn columnintentosConexionDispositivo;
            
            private DataColumn columnintentosConexionError;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CAMPANYADataTable() {
                this.TableName = "CAMPANYA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CAMPANYADataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected CAMPANYADataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn idCampanyaColumn {
                get {
                    return this.columnidCampanya;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn nombreCampanyaColumn {
                get {
                    return this.columnnombreCampanya;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn fechaCreacionColumn {
                get {
                    return this.columnfechaCreacion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn fechaInicioColumn {
                get {
                    return this.columnfechaInicio;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn fechaFinColumn {
                get {
                    return this.columnfechaFin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn finalizadaColumn {
                get {
                    return this.columnfinalizada;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn enCursoColumn {
                get {
                    return this.columnenCurso;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn videoCampanyaColumn {
                get {
                    return this.columnvideoCampanya;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn prioridadVideoColumn {
                get {
                    return this.columnprioridadVideo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn audioCampanyaColumn {
                get {
                    return this.columnaudioCampanya;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn prioridadAudioColumn {
                get {
                    return this.columnprioridadAudio;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn imagenCampanyaColumn {
                get {
                    return this.columnimagenCampanya;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn prioridadImagenColumn {
                get {
                    return this.columnprioridadImagen;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn textoCampanyaColumn {
                get {
                    return this.columntextoCampanya;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn prioridadTextoColumn {
                get {
                    return this.columnprioridadTexto;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn abortadaColumn {
                get {
                    return this.columnabortada;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn motivoAbortoColumn {
                get {
                    return this.columnmotivoAborto;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn aplicacionJavaColumn {
                get {
                    return this.columnaplicacionJava;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn prioridadAplicacionJavaColumn {
                get {
                    return this.columnprioridadAplicacionJava;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn remitenteColumn {
                get {
                    return this.columnremitente;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn intentosConexionDispositivoColumn {
                get {
                    return this.columnintentosConexionDispositivo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn intentosConexionErrorColumn {
                get {
                    return this.columnintentosConexionError;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CAMPANYARow this[int index] {
                get {
                    return ((CAMPANYARow)(this.Rows[index]));
                }
            }
            
            public event CAMPANYARowChangeEventHandler CAMPANYARowChanging;
            
            public event CAMPANYARowChangeEventHandler CAMPANYARowChanged;
            
            public event CAMPANYARowChangeEventHandler CAMPANYARowDeleting;
            
            public event CAMPANYARowChangeEventHandler CAMPANYARowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCAMPANYARow(CAMPANYARow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CAMPANYARow AddCAMPANYARow(string nombreCampanya, System.DateTime fechaCreacion, System.DateTime fechaInicio, System.DateTime fechaFin, bool finalizada, bool enCurso, int videoCampanya, int prioridadVideo, int audioCampanya, int prioridadAudio, int imagenCampanya, int prioridadImagen, int textoCampanya, int prioridadTexto, bool abortada, string motivoAborto, int aplicacionJava, int prioridadAplicacionJava, string remitente, short intentosConexionDispositivo, short intentosConexionError) {
                CAMPANYARow rowCAMPANYARow = ((CAMPANYARow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        nombreCampanya,
                        fechaCreacion,
                        fechaInicio,
                        fechaFin,
                        finalizada,
                        enCurso,
                        videoCampanya,
                        prioridadVideo,
                        audioCampanya,
                        prioridadAudio,
                        imagenCampanya,
                        prioridadImagen,
                        textoCampanya,
                        prioridadTexto,
                        abortada,
                        motivoAborto,
                        aplicacionJava,
                        prioridadAplicacionJava,
                        remitente,
                        intentosConexionDispositivo,
                        intentosConexionError};
                rowCAMPANYARow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCAMPANYARow);
                return rowCAMPANYARow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CAMPANYARow FindByidCampanya(int idCampanya) {
                return ((CAMPANYARow)(this.Rows.Find(new object[] {
                            idCampanya})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                CAMPANYADataTable cln = ((CAMPANYADataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new CAMPANYADataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidCampanya = base.Columns["idCampanya"];
                this.columnnombreCampanya = base.Columns["nombreCampanya"];
                this.columnfechaCreacion = base.Columns["fechaCreacion"];
                this.columnfechaInicio = base.Columns["fechaInicio"];
                this.columnfechaFin = base.Columns["fechaFin"];
                this.columnfinalizada = base.Columns["finalizada"];
                this.columnenCurso = base.Columns["enCurso"];
                this.columnvideoCampanya = base.Columns["videoCampanya"];
                this.columnprioridadVideo = base.Columns["prioridadVideo"];
                this.columnaudioCampanya = base.Columns["audioCampanya"];
                this.columnprioridadAudio = base.Columns["prioridadAudio"];
                this.columnimagenCampanya = base.Columns["imagenCampanya"];
                this.columnprioridadImagen = base.Columns["prioridadImagen"];
                this.columntextoCampanya = base.Columns["textoCampanya"];
                this.columnprioridadTexto = base.Columns["prioridadTexto"];
                this.columnabortada = base.Columns["abortada"];
                this.columnmotivoAborto = base.Columns["motivoAborto"];
                this.columnaplicacionJava = base.Columns["aplicacionJava"];
                this.columnprioridadAplicacionJava = base.Columns["prioridadAplicacionJava"];
                this.columnremitente = base.Columns["remitente"];
                this.columnintentosConexionDispositivo = base.Columns["intentosConexionDispositivo"];
                this.columnintentosConexionError = base.Columns["intentosConexionError"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidCampanya = new DataColumn("idCampanya", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnidCampanya);
                this.columnnombreCampanya = new DataColumn("nombreCampanya", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombreCampanya);
                this.columnfechaCreacion = new DataColumn("fechaCreacion", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnfechaCreacion);
                this.columnfechaInicio = new DataColumn("fechaInicio", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnfechaInicio);
                this.columnfechaFin = new DataColumn("fechaFin", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnfechaFin);
                this.columnfinalizada = new DataColumn("finalizada", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnfinalizada);
                this.columnenCurso = new DataColumn("enCurso", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnenCurso);
                this.columnvideoCampanya = new DataColumn("videoCampanya", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnvideoCampanya);
                this.columnprioridadVideo = new DataColumn("prioridadVideo", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnprioridadVideo);
                this.columnaudioCampanya = new DataColumn("audioCampanya", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnaudioCampanya);
                this.columnprioridadAudio = new DataColumn("prioridadAudio", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnprioridadAudio);
                this.columnimagenCampanya = new DataColumn("imagenCampanya", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnimagenCampanya);
                this.columnprioridadImagen = new DataColumn("prioridadImagen", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnprioridadImagen);
                this.columntextoCampanya = new DataColumn("textoCampanya", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columntextoCampanya);
                this.columnprioridadTexto = new DataColumn("prioridadTexto", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnprioridadTexto);
                this.columnabortada = new DataColumn("abortada", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnabortada);
                this.columnmotivoAborto = new DataColumn("motivoAborto", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnmotivoAborto);
                this.columnaplicacionJava = new DataColumn("aplicacionJava", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnaplicacionJava);
                this.columnprioridadAplicacionJava = new DataColumn("prioridadAplicacionJava", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnprioridadAplicacionJava);
                this.columnremitente = new DataColumn("remitente", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnremitente);
                this.columnintentosConexionDispositivo = new DataColumn("intentosConexionDispositivo", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnintentosConexionDispositivo);
                this.columnintentosConexionError = new DataColumn("intentosConexionError", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnintentosConexionError);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnidCampanya}, true));
                this.columnidCampanya.AutoIncrement = true;
                this.columnidCampanya.AllowDBNull = false;
                this.columnidCampanya.ReadOnly = true;
                this.columnidCampanya.Unique = true;
                this.columnnombreCampanya.AllowDBNull = false;
                this.columnnombreCampanya.MaxLength = 125;
                this.columnfechaCreacion.AllowDBNull = false;
                this.columnfechaInicio.AllowDBNull = false;
                this.columnfechaFin.AllowDBNull = false;
                this.columnfinalizada.AllowDBNull = false;
                this.columnenCurso.AllowDBNull = false;
                this.columnabortada.AllowDBNull = false;
                this.columnmotivoAborto.MaxLength = 255;
                this.columnremitente.AllowDBNull = false;
                this.columnremitente.MaxLength = 20;
                this.columnintentosConexionDispositivo.AllowDBNull = false;
                this.columnintentosConexionError.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CAMPANYARow NewCAMPANYARow() {
                return ((CAMPANYARow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CAMPANYARow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CAMPANYARow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CAMPANYARowChanged != null)) {
                    this.CAMPANYARowChanged(this, new CAMPANYARowChangeEvent(((CAMPANYARow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CAMPANYARowChanging != null)) {
                    this.CAMPANYARowChanging(this, new CAMPANYARowChangeEvent(((CAMPANYARow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CAMPANYARowDeleted != null)) {
                    this.CAMPANYARowDeleted(this, new CAMPANYARowChangeEvent(((CAMPANYARow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CAMPANYARowDeleting != null)) {
                    this.CAMPANYARowDeleting(this, new CAMPANYARowChangeEvent(((CAMPANYARow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveCAMPANYARow(CAMPANYARow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                DsActualizacionZalleDex ds = new DsActualizacionZalleDex();
                xs.Add(ds.GetSchemaSerializable());
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "CAMPANYADataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class EMISOR_CAMPANYASDataTable : DataTable, global::System.Collections.IEnumerable {
            
            private DataColumn columnidEmisor;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMISOR_CAMPANYASDataTable() {
                this.TableName = "EMISOR_CAMPANYAS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EMISOR_CAMPANYASDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected EMISOR_CAMPANYASDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn idEmisorColumn {
                get {
                    return this.columnidEmisor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMISOR_CAMPANYASRow this[int index] {
                get {
                    return ((EMISOR_CAMPANYASRow)(this.Rows[index]));
                }
            }
            
            public event EMISOR_CAMPANYASRowChangeEventHandler EMISOR_CAMPANYASRowChanging;
            
            public event EMISOR_CAMPANYASRowChangeEventHandler EMISOR_CAMPANYASRowChanged;
            
            public event EMISOR_CAMPANYASRowChangeEventHandler EMISOR_CAMPANYASRowDeleting;
            
            public event EMISOR_CAMPANYASRowChangeEventHandler EMISOR_CAMPANYASRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEMISOR_CAMPANYASRow(EMISOR_CAMPANYASRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMISOR_CAMPANYASRow AddEMISOR_CAMPANYASRow() {
                EMISOR_CAMPANYASRow rowEMISOR_CAMPANYASRow = ((EMISOR_CAMPANYASRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null};
                rowEMISOR_CAMPANYASRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowEMISOR_CAMPANYASRow);
                return rowEMISOR_CAMPANYASRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                EMISOR_CAMPANYASDataTable cln = ((EMISOR_CAMPANYASDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new EMISOR_CAMPANYASDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidEmisor = base.Columns["idEmisor"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidEmisor = new DataColumn("idEmisor", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnidEmisor);
                this.columnidEmisor.AutoIncrement = true;
                this.columnidEmisor.AllowDBNull = false;
                this.columnidEmisor.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMISOR_CAMPANYASRow NewEMISOR_CAMPANYASRow() {
                return ((EMISOR_CAMPANYASRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new EMISOR_CAMPANYASRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EMISOR_CAMPANYASRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.EMISOR_CAMPANYASRowChanged != null)) {
                    this.EMISOR_CAMPANYASRowChanged(this, new EMISOR_CAMPANYASRowChangeEvent(((EMISOR_CAMPANYASRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.EMISOR_CAMPANYASRowChanging != null)) {
                    this.EMISOR_CAMPANYASRowChanging(this, new EMISOR_CAMPANYASRowChangeEvent(((EMISOR_CAMPANYASRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.EMISOR_CAMPANYASRowDeleted != null)) {
                    this.EMISOR_CAMPANYASRowDeleted(this, new EMISOR_CAMPANYASRowChangeEvent(((EMISOR_CAMPANYASRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.EMISOR_CAMPANYASRowDeleting != null)) {
                    this.EMISOR_CAMPANYASRowDeleting(this, new EMISOR_CAMPANYASRowChangeEvent(((EMISOR_CAMPANYASRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEMISOR_CAMPANYASRow(EMISOR_CAMPANYASRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                DsActualizacionZalleDex ds = new DsActualizacionZalleDex();
                xs.Add(ds.GetSchemaSerializable());
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "EMISOR_CAMPANYASDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class ObtenerRecursosCampanyasEmisorDataTable : DataTable, global::System.Collections.IEnumerable {
            
            private DataColumn columnidRecurso;
            
            private DataColumn columndescripcion;
            
            private DataColumn columnurlRecurso;
            
            private DataColumn columnnombreFichero;
            
            private DataColumn columnfechaCreacion;
            
            private DataColumn columntipoRecurso;
            
            private DataColumn columnextension;
            
            private DataColumn columnprioridad;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ObtenerRecursosCampanyasEmisorDataTable() {
                this.TableName = "ObtenerRecursosCampanyasEmisor";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ObtenerRecursosCampanyasEmisorDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ObtenerRecursosCampanyasEmisorDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn idRecursoColumn {
                get {
                    return this.columnidRecurso;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn descripcionColumn {
                get {
                    return this.columndescripcion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn urlRecursoColumn {
                get {
                    return this.columnurlRecurso;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn nombreFicheroColumn {
                get {
                    return this.columnnombreFichero;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn fechaCreacionColumn {
                get {
                    return this.columnfechaCreacion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn tipoRecursoColumn {
                get {
                    return this.columntipoRecurso;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn extensionColumn {
                get {
                    return this.columnextension;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn prioridadColumn {
                get {
                    return this.columnprioridad;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ObtenerRecursosCampanyasEmisorRow this[int index] {
                get {
                    return ((ObtenerRecursosCampanyasEmisorRow)(this.Rows[index]));
                }
            }
            
            public event ObtenerRecursosCampanyasEmisorRowChangeEventHandler ObtenerRecursosCampanyasEmisorRowChanging;
            
            public event ObtenerRecursosCampanyasEmisorRowChangeEventHandler ObtenerRecursosCampanyasEmisorRowChanged;
            
            public event ObtenerRecursosCampanyasEmisorRowChangeEventHandler ObtenerRecursosCampanyasEmisorRowDeleting;
            
            public event ObtenerRecursosCampanyasEmisorRowChangeEventHandler ObtenerRecursosCampanyasEmisorRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddObtenerRecursosCampanyasEmisorRow(ObtenerRecursosCampanyasEmisorRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ObtenerRecursosCampanyasEmisorRow AddObtenerRecursosCampanyasEmisorRow(int idRecurso, string descripcion, string urlRecurso, string nombreFichero, System.DateTime fechaCreacion, int tipoRecurso, string extension, int prioridad) {
                ObtenerRecursosCampanyasEmisorRow rowObtenerRecursosCampanyasEmisorRow = ((ObtenerRecursosCampanyasEmisorRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        idRecurso,
                        descripcion,
                        urlRecurso,
                        nombreFichero,
                        fechaCreacion,
                        tipoRecurso,
                        extension,
                        prioridad};
                rowObtenerRecursosCampanyasEmisorRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowObtenerRecursosCampanyasEmisorRow);
                return rowObtenerRecursosCampanyasEmisorRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                ObtenerRecursosCampanyasEmisorDataTable cln = ((ObtenerRecursosCampanyasEmisorDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new ObtenerRecursosCampanyasEmisorDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnidRecurso = base.Columns["idRecurso"];
                this.columndescripcion = base.Columns["descripcion"];
                this.columnurlRecurso = base.Columns["urlRecurso"];
                this.columnnombreFichero = base.Columns["nombreFichero"];
                this.columnfechaCreacion = base.Columns["fechaCreacion"];
                this.columntipoRecurso = base.Columns["tipoRecurso"];
                this.columnextension = base.Columns["extension"];
                this.columnprioridad = base.Columns["prioridad"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnidRecurso = new DataColumn("idRecurso", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnidRecurso);
                this.columndescripcion = new DataColumn("descripcion", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columndescripcion);
                this.columnurlRecurso = new DataColumn("urlRecurso", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnurlRecurso);
                this.columnnombreFichero = new DataColumn("nombreFichero", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnnombreFichero);
                this.columnfechaCreacion = new DataColumn("fechaCreacion", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnfechaCreacion);
                this.columntipoRecurso = new DataColumn("tipoRecurso", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columntipoRecurso);
                this.columnextension = new DataColumn("extension", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnextension);
                this.columnprioridad = new DataColumn("prioridad", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnprioridad);
                this.columnidRecurso.ReadOnly = true;
                this.columndescripcion.ReadOnly = true;
                this.columndescripcion.MaxLength = 150;
                this.columnurlRecurso.ReadOnly = true;
                this.columnurlRecurso.MaxLength = 250;
                this.columnnombreFichero.ReadOnly = true;
                this.columnnombreFichero.MaxLength = 30;
                this.columnfechaCreacion.ReadOnly = true;
                this.columntipoRecurso.ReadOnly = true;
                this.columnextension.ReadOnly = true;
                this.columnextension.MaxLength = 10;
                this.columnprioridad.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ObtenerRecursosCampanyasEmisorRow NewObtenerRecursosCampanyasEmisorRow() {
                return ((ObtenerRecursosCampanyasEmisorRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ObtenerRecursosCampanyasEmisorRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ObtenerRecursosCampanyasEmisorRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ObtenerRecursosCampanyasEmisorRowChanged != null)) {
                    this.ObtenerRecursosCampanyasEmisorRowChanged(this, new ObtenerRecursosCampanyasEmisorRowChangeEvent(((ObtenerRecursosCampanyasEmisorRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ObtenerRecursosCampanyasEmisorRowChanging != null)) {
                    this.ObtenerRecursosCampanyasEmisorRowChanging(this, new ObtenerRecursosCampanyasEmisorRowChangeEvent(((ObtenerRecursosCampanyasEmisorRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ObtenerRecursosCampanyasEmisorRowDeleted != null)) {
                    this.ObtenerRecursosCampanyasEmisorRowDeleted(this, new ObtenerRecursosCampanyasEmisorRowChangeEvent(((ObtenerRecursosCampanyasEmisorRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ObtenerRecursosCampanyasEmisorRowDeleting != null)) {
                    this.ObtenerRecursosCampanyasEmisorRowDeleting(this, new ObtenerRecursosCampanyasEmisorRowChangeEvent(((ObtenerRecursosCampanyasEmisorRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveObtenerRecursosCampanyasEmisorRow(ObtenerRecursosCampanyasEmisorRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                DsActualizacionZalleDex ds = new DsActualizacionZalleDex();
                xs.Add(ds.GetSchemaSerializable());
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ObtenerRecursosCampanyasEmisorDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CAMPANYARow : DataRow {
            
            private CAMPANYADataTable tableCAMPANYA;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CAMPANYARow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableCAMPANYA = ((CAMPANYADataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idCampanya {
                get {
                    return ((int)(this[this.tableCAMPANYA.idCampanyaColumn]));
                }
                set {
                    this[this.tableCAMPANYA.idCampanyaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string nombreCampanya {
                get {
                    return ((string)(this[this.tableCAMPANYA.nombreCampanyaColumn]));
                }
                set {
                    this[this.tableCAMPANYA.nombreCampanyaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime fechaCreacion {
                get {
                    return ((global::System.DateTime)(this[this.tableCAMPANYA.fechaCreacionColumn]));
                }
                set {
                    this[this.tableCAMPANYA.fechaCreacionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime fechaInicio {
                get {
                    return ((global::System.DateTime)(this[this.tableCAMPANYA.fechaInicioColumn]));
                }
                set {
                    this[this.tableCAMPANYA.fechaInicioColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime fechaFin {
                get {
                    return ((global::System.DateTime)(this[this.tableCAMPANYA.fechaFinColumn]));
                }
                set {
                    this[this.tableCAMPANYA.fechaFinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool finalizada {
                get {
                    return ((bool)(this[this.tableCAMPANYA.finalizadaColumn]));
                }
                set {
                    this[this.tableCAMPANYA.finalizadaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool enCurso {
                get {
                    return ((bool)(this[this.tableCAMPANYA.enCursoColumn]));
                }
                set {
                    this[this.tableCAMPANYA.enCursoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int videoCampanya {
                get {
                    try {
                        return ((int)(this[this.tableCAMPANYA.videoCampanyaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'videoCampanya\' de la tabla \'CAMPANYA\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMPANYA.videoCampanyaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int prioridadVideo {
                get {
                    try {
                        return ((int)(this[this.tableCAMPANYA.prioridadVideoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'prioridadVideo\' de la tabla \'CAMPANYA\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMPANYA.prioridadVideoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int audioCampanya {
                get {
                    try {
                        return ((int)(this[this.tableCAMPANYA.audioCampanyaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'audioCampanya\' de la tabla \'CAMPANYA\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMPANYA.audioCampanyaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int prioridadAudio {
                get {
                    try {
                        return ((int)(this[this.tableCAMPANYA.prioridadAudioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'prioridadAudio\' de la tabla \'CAMPANYA\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMPANYA.prioridadAudioColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int imagenCampanya {
                get {
                    try {
                        return ((int)(this[this.tableCAMPANYA.imagenCampanyaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'imagenCampanya\' de la tabla \'CAMPANYA\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMPANYA.imagenCampanyaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int prioridadImagen {
                get {
                    try {
                        return ((int)(this[this.tableCAMPANYA.prioridadImagenColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'prioridadImagen\' de la tabla \'CAMPANYA\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMPANYA.prioridadImagenColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int textoCampanya {
                get {
                    try {
                        return ((int)(this[this.tableCAMPANYA.textoCampanyaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'textoCampanya\' de la tabla \'CAMPANYA\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMPANYA.textoCampanyaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int prioridadTexto {
                get {
                    try {
                        return ((int)(this[this.tableCAMPANYA.prioridadTextoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'prioridadTexto\' de la tabla \'CAMPANYA\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMPANYA.prioridadTextoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool abortada {
                get {
                    return ((bool)(this[this.tableCAMPANYA.abortadaColumn]));
                }
                set {
                    this[this.tableCAMPANYA.abortadaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string motivoAborto {
                get {
                    try {
                        return ((string)(this[this.tableCAMPANYA.motivoAbortoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'motivoAborto\' de la tabla \'CAMPANYA\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMPANYA.motivoAbortoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int aplicacionJava {
                get {
                    try {
                        return ((int)(this[this.tableCAMPANYA.aplicacionJavaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'aplicacionJava\' de la tabla \'CAMPANYA\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMPANYA.aplicacionJavaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int prioridadAplicacionJava {
                get {
                    try {
                        return ((int)(this[this.tableCAMPANYA.prioridadAplicacionJavaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'prioridadAplicacionJava\' de la tabla \'CAMPANYA\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableCAMPANYA.prioridadAplicacionJavaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string remitente {
                get {
                    return ((string)(this[this.tableCAMPANYA.remitenteColumn]));
                }
                set {
                    this[this.tableCAMPANYA.remitenteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short intentosConexionDispositivo {
                get {
                    return ((short)(this[this.tableCAMPANYA.intentosConexionDispositivoColumn]));
                }
                set {
                    this[this.tableCAMPANYA.intentosConexionDispositivoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short intentosConexionError {
                get {
                    return ((short)(this[this.tableCAMPANYA.intentosConexionErrorColumn]));
                }
                set {
                    this[this.tableCAMPANYA.intentosConexionErrorColumn] = value;
                }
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
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EMISOR_CAMPANYASRow : DataRow {
            
            private EMISOR_CAMPANYASDataTable tableEMISOR_CAMPANYAS;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EMISOR_CAMPANYASRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableEMISOR_CAMPANYAS = ((EMISOR_CAMPANYASDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idEmisor {
                get {
                    return ((int)(this[this.tableEMISOR_CAMPANYAS.idEmisorColumn]));
                }
                set {
                    this[this.tableEMISOR_CAMPANYAS.idEmisorColumn] = value;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ObtenerRecursosCampanyasEmisorRow : DataRow {
            
            private ObtenerRecursosCampanyasEmisorDataTable tableObtenerRecursosCampanyasEmisor;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ObtenerRecursosCampanyasEmisorRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableObtenerRecursosCampanyasEmisor = ((ObtenerRecursosCampanyasEmisorDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idRecurso {
                get {
                    try {
                        return ((int)(this[this.tableObtenerRecursosCampanyasEmisor.idRecursoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'idRecurso\' de la tabla \'ObtenerRecursosCampanyasEmisor\' " +
                                "es DBNull.", e);
                    }
                }
                set {
                    this[this.tableObtenerRecursosCampanyasEmisor.idRecursoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string descripcion {
                get {
                    try {
                        return ((string)(this[this.tableObtenerRecursosCampanyasEmisor.descripcionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'descripcion\' de la tabla \'ObtenerRecursosCampanyasEmisor\'" +
                                " es DBNull.", e);
                    }
                }
                set {
                    this[this.tableObtenerRecursosCampanyasEmisor.descripcionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string urlRecurso {
                get {
                    try {
                        return ((string)(this[this.tableObtenerRecursosCampanyasEmisor.urlRecursoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'urlRecurso\' de la tabla \'ObtenerRecursosCampanyasEmisor" +
                                "\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableObtenerRecursosCampanyasEmisor.urlRecursoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string nombreFichero {
                get {
                    try {
                        return ((string)(this[this.tableObtenerRecursosCampanyasEmisor.nombreFicheroColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'nombreFichero\' de la tabla \'ObtenerRecursosCampanyasEmis" +
                                "or\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableObtenerRecursosCampanyasEmisor.nombreFicheroColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime fechaCreacion {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableObtenerRecursosCampanyasEmisor.fechaCreacionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'fechaCreacion\' de la tabla \'ObtenerRecursosCampanyasEmisor" +
                                "\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableObtenerRecursosCampanyasEmisor.fechaCreacionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int tipoRecurso {
                get {
                    try {
                        return ((int)(this[this.tableObtenerRecursosCampanyasEmisor.tipoRecursoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'tipoRecurso\' de la tabla \'ObtenerRecursosCampanyasEmisor" +
                                "\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableObtenerRecursosCampanyasEmisor.tipoRecursoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string extension {
                get {
                    try {
                        return ((string)(this[this.tableObtenerRecursosCampanyasEmisor.extensionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'extension\' de la tabla \'ObtenerRecursosCampanyasEmisor" +
                                "\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableObtenerRecursosCampanyasEmisor.extensionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int prioridad {
                get {
                    try {
                        return ((int)(this[this.tableObtenerRecursosCampanyasEmisor.prioridadColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'prioridad\' de la tabla \'ObtenerRecursosCampanyasEmisor" +
                                "\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableObtenerRecursosCampanyasEmisor.prioridadColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidRecursoNull() {
                return this.IsNull(this.tableObtenerRecursosCampanyasEmisor.idRecursoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidRecursoNull() {
                this[this.tableObtenerRecursosCampanyasEmisor.idRecursoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdescripcionNull() {
                return this.IsNull(this.tableObtenerRecursosCampanyasEmisor.descripcionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdescripcionNull() {
                this[this.tableObtenerRecursosCampanyasEmisor.descripcionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsurlRecursoNull() {
                return this.IsNull(this.tableObtenerRecursosCampanyasEmisor.urlRecursoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SeturlRecursoNull() {
                this[this.tableObtenerRecursosCampanyasEmisor.urlRecursoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsnombreFicheroNull() {
                return this.IsNull(this.tableObtenerRecursosCampanyasEmisor.nombreFicheroColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetnombreFicheroNull() {
                this[this.tableObtenerRecursosCampanyasEmisor.nombreFicheroColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfechaCreacionNull() {
                return this.IsNull(this.tableObtenerRecursosCampanyasEmisor.fechaCreacionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfechaCreacionNull() {
                this[this.tableObtenerRecursosCampanyasEmisor.fechaCreacionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstipoRecursoNull() {
                return this.IsNull(this.tableObtenerRecursosCampanyasEmisor.tipoRecursoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettipoRecursoNull() {
                this[this.tableObtenerRecursosCampanyasEmisor.tipoRecursoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsextensionNull() {
                return this.IsNull(this.tableObtenerRecursosCampanyasEmisor.extensionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetextensionNull() {
                this[this.tableObtenerRecursosCampanyasEmisor.extensionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsprioridadNull() {
                return this.IsNull(this.tableObtenerRecursosCampanyasEmisor.prioridadColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetprioridadNull() {
                this[this.tableObtenerRecursosCampanyasEmisor.prioridadColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CAMPANYARowChangeEvent : global::System.EventArgs {
            
            private CAMPANYARow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CAMPANYARowChangeEvent(CAMPANYARow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CAMPANYARow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EMISOR_CAMPANYASRowChangeEvent : global::System.EventArgs {
            
            private EMISOR_CAMPANYASRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMISOR_CAMPANYASRowChangeEvent(EMISOR_CAMPANYASRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMISOR_CAMPANYASRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ObtenerRecursosCampanyasEmisorRowChangeEvent : global::System.EventArgs {
            
            private ObtenerRecursosCampanyasEmisorRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ObtenerRecursosCampanyasEmisorRowChangeEvent(ObtenerRecursosCampanyasEmisorRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ObtenerRecursosCampanyasEmisorRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public delegate void CAMPANYARowChangeEventHandler(object sender, CAMPANYARowChangeEvent e);
        
        public delegate void EMISOR_CAMPANYASRowChangeEventHandler(object sender, EMISOR_CAMPANYASRowChangeEvent e);
        
        public delegate void ObtenerRecursosCampanyasEmisorRowChangeEventHandler(object sender, ObtenerRecursosCampanyasEmisorRowChangeEvent e);
    }
}

#pragma warning restore 1591
