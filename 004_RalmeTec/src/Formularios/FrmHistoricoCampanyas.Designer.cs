namespace RalmeTec.Formularios
{
    partial class FrmHistoricoCampanyas
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHistoricoCampanyas));
            this.lbenviados = new System.Windows.Forms.Label();
            this.lbdetectados = new System.Windows.Forms.Label();
            this.tabHistoricos = new System.Windows.Forms.TabControl();
            this.tabCampanyaActual = new System.Windows.Forms.TabPage();
            this.dgViewCampanya = new System.Windows.Forms.DataGridView();
            this.direccionTerminalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enviadoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.rechazadoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ningunFormatoValidoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.errorDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.timeoutDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.numeroIntentosDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroIntentosError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descripcionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreFicheroDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dsHistoricosCampanyasActual = new RalmeTec.Datasets.DsHistoricosCampanyas();
            this.tabHistoricoCampanyas = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cmbBoxCampanya = new System.Windows.Forms.ComboBox();
            this.dsHistoricosCampanyas = new RalmeTec.Datasets.DsHistoricosCampanyas();
            this.lblCampanya = new System.Windows.Forms.Label();
            this.dgViewHistorico = new System.Windows.Forms.DataGridView();
            this.direccionTerminalDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enviadoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.rechazadoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ningunFormatoValidoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.errorDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.timeoutDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.numeroIntentosDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descripcionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreFicheroDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnPDF = new System.Windows.Forms.Button();
            this.lblCuantosEnviados = new System.Windows.Forms.Label();
            this.lblCuantosDetectados = new System.Windows.Forms.Label();
            this.taContactosCampanya = new RalmeTec.Datasets.DsHistoricosCampanyasTableAdapters.CONTACTOS_CAMPANYATableAdapter();
            this.queries = new RalmeTec.Datasets.DsHistoricosCampanyasTableAdapters.QueriesTableAdapter();
            this.taCampanya = new RalmeTec.Datasets.DsHistoricosCampanyasTableAdapters.CAMPANYATableAdapter();
            this.tabHistoricos.SuspendLayout();
            this.tabCampanyaActual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewCampanya)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsHistoricosCampanyasActual)).BeginInit();
            this.tabHistoricoCampanyas.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsHistoricosCampanyas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewHistorico)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbenviados
            // 
            this.lbenviados.AutoSize = true;
            this.lbenviados.Location = new System.Drawing.Point(166, 8);
            this.lbenviados.Name = "lbenviados";
            this.lbenviados.Size = new System.Drawing.Size(80, 13);
            this.lbenviados.TabIndex = 10;
            this.lbenviados.Text = "Total enviados:";
            // 
            // lbdetectados
            // 
            this.lbdetectados.AutoSize = true;
            this.lbdetectados.Location = new System.Drawing.Point(19, 8);
            this.lbdetectados.Name = "lbdetectados";
            this.lbdetectados.Size = new System.Drawing.Size(90, 13);
            this.lbdetectados.TabIndex = 9;
            this.lbdetectados.Text = "Total detectados:";
            // 
            // tabHistoricos
            // 
            this.tabHistoricos.Controls.Add(this.tabCampanyaActual);
            this.tabHistoricos.Controls.Add(this.tabHistoricoCampanyas);
            this.tabHistoricos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabHistoricos.Location = new System.Drawing.Point(0, 0);
            this.tabHistoricos.Name = "tabHistoricos";
            this.tabHistoricos.SelectedIndex = 0;
            this.tabHistoricos.Size = new System.Drawing.Size(784, 529);
            this.tabHistoricos.TabIndex = 11;
            this.tabHistoricos.SelectedIndexChanged += new System.EventHandler(this.tabHistoricos_SelectedIndexChanged);
            // 
            // tabCampanyaActual
            // 
            this.tabCampanyaActual.Controls.Add(this.dgViewCampanya);
            this.tabCampanyaActual.Location = new System.Drawing.Point(4, 22);
            this.tabCampanyaActual.Name = "tabCampanyaActual";
            this.tabCampanyaActual.Padding = new System.Windows.Forms.Padding(3);
            this.tabCampanyaActual.Size = new System.Drawing.Size(776, 503);
            this.tabCampanyaActual.TabIndex = 0;
            this.tabCampanyaActual.Text = "Campaña Actual";
            this.tabCampanyaActual.UseVisualStyleBackColor = true;
            // 
            // dgViewCampanya
            // 
            this.dgViewCampanya.AllowUserToAddRows = false;
            this.dgViewCampanya.AllowUserToDeleteRows = false;
            this.dgViewCampanya.AutoGenerateColumns = false;
            this.dgViewCampanya.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgViewCampanya.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgViewCampanya.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.direccionTerminalDataGridViewTextBoxColumn,
            this.nombreDataGridViewTextBoxColumn,
            this.fechaDataGridViewTextBoxColumn,
            this.enviadoDataGridViewCheckBoxColumn,
            this.rechazadoDataGridViewCheckBoxColumn,
            this.ningunFormatoValidoDataGridViewCheckBoxColumn,
            this.errorDataGridViewCheckBoxColumn,
            this.timeoutDataGridViewCheckBoxColumn,
            this.numeroIntentosDataGridViewTextBoxColumn,
            this.numeroIntentosError,
            this.descripcionDataGridViewTextBoxColumn,
            this.nombreFicheroDataGridViewTextBoxColumn});
            this.dgViewCampanya.DataMember = "CONTACTOS_CAMPANYA";
            this.dgViewCampanya.DataSource = this.dsHistoricosCampanyasActual;
            this.dgViewCampanya.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgViewCampanya.Location = new System.Drawing.Point(3, 3);
            this.dgViewCampanya.Name = "dgViewCampanya";
            this.dgViewCampanya.ReadOnly = true;
            this.dgViewCampanya.RowHeadersWidth = 15;
            this.dgViewCampanya.Size = new System.Drawing.Size(770, 497);
            this.dgViewCampanya.TabIndex = 0;
            // 
            // direccionTerminalDataGridViewTextBoxColumn
            // 
            this.direccionTerminalDataGridViewTextBoxColumn.DataPropertyName = "direccionTerminal";
            this.direccionTerminalDataGridViewTextBoxColumn.HeaderText = "Dispositivo";
            this.direccionTerminalDataGridViewTextBoxColumn.Name = "direccionTerminalDataGridViewTextBoxColumn";
            this.direccionTerminalDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nombreDataGridViewTextBoxColumn
            // 
            this.nombreDataGridViewTextBoxColumn.DataPropertyName = "nombre";
            this.nombreDataGridViewTextBoxColumn.HeaderText = "Nombre";
            this.nombreDataGridViewTextBoxColumn.Name = "nombreDataGridViewTextBoxColumn";
            this.nombreDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fechaDataGridViewTextBoxColumn
            // 
            this.fechaDataGridViewTextBoxColumn.DataPropertyName = "fecha";
            this.fechaDataGridViewTextBoxColumn.HeaderText = "Fecha";
            this.fechaDataGridViewTextBoxColumn.Name = "fechaDataGridViewTextBoxColumn";
            this.fechaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // enviadoDataGridViewCheckBoxColumn
            // 
            this.enviadoDataGridViewCheckBoxColumn.DataPropertyName = "enviado";
            this.enviadoDataGridViewCheckBoxColumn.HeaderText = "Enviado";
            this.enviadoDataGridViewCheckBoxColumn.Name = "enviadoDataGridViewCheckBoxColumn";
            this.enviadoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.enviadoDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // rechazadoDataGridViewCheckBoxColumn
            // 
            this.rechazadoDataGridViewCheckBoxColumn.DataPropertyName = "rechazado";
            this.rechazadoDataGridViewCheckBoxColumn.HeaderText = "Rechazado";
            this.rechazadoDataGridViewCheckBoxColumn.Name = "rechazadoDataGridViewCheckBoxColumn";
            this.rechazadoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.rechazadoDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ningunFormatoValidoDataGridViewCheckBoxColumn
            // 
            this.ningunFormatoValidoDataGridViewCheckBoxColumn.DataPropertyName = "ningunFormatoValido";
            this.ningunFormatoValidoDataGridViewCheckBoxColumn.HeaderText = "Ningún Formato Válido";
            this.ningunFormatoValidoDataGridViewCheckBoxColumn.Name = "ningunFormatoValidoDataGridViewCheckBoxColumn";
            this.ningunFormatoValidoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.ningunFormatoValidoDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // errorDataGridViewCheckBoxColumn
            // 
            this.errorDataGridViewCheckBoxColumn.DataPropertyName = "error";
            this.errorDataGridViewCheckBoxColumn.HeaderText = "Error";
            this.errorDataGridViewCheckBoxColumn.Name = "errorDataGridViewCheckBoxColumn";
            this.errorDataGridViewCheckBoxColumn.ReadOnly = true;
            this.errorDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // timeoutDataGridViewCheckBoxColumn
            // 
            this.timeoutDataGridViewCheckBoxColumn.DataPropertyName = "timeout";
            this.timeoutDataGridViewCheckBoxColumn.HeaderText = "Timeout";
            this.timeoutDataGridViewCheckBoxColumn.Name = "timeoutDataGridViewCheckBoxColumn";
            this.timeoutDataGridViewCheckBoxColumn.ReadOnly = true;
            this.timeoutDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // numeroIntentosDataGridViewTextBoxColumn
            // 
            this.numeroIntentosDataGridViewTextBoxColumn.DataPropertyName = "numeroIntentos";
            this.numeroIntentosDataGridViewTextBoxColumn.HeaderText = "Intentos TimeOut";
            this.numeroIntentosDataGridViewTextBoxColumn.Name = "numeroIntentosDataGridViewTextBoxColumn";
            this.numeroIntentosDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // numeroIntentosError
            // 
            this.numeroIntentosError.DataPropertyName = "numeroIntentosError";
            this.numeroIntentosError.HeaderText = "Intentos Error";
            this.numeroIntentosError.Name = "numeroIntentosError";
            this.numeroIntentosError.ReadOnly = true;
            // 
            // descripcionDataGridViewTextBoxColumn
            // 
            this.descripcionDataGridViewTextBoxColumn.DataPropertyName = "descripcion";
            this.descripcionDataGridViewTextBoxColumn.HeaderText = "Recurso";
            this.descripcionDataGridViewTextBoxColumn.Name = "descripcionDataGridViewTextBoxColumn";
            this.descripcionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nombreFicheroDataGridViewTextBoxColumn
            // 
            this.nombreFicheroDataGridViewTextBoxColumn.DataPropertyName = "nombreFichero";
            this.nombreFicheroDataGridViewTextBoxColumn.HeaderText = "Nombre al enviar";
            this.nombreFicheroDataGridViewTextBoxColumn.Name = "nombreFicheroDataGridViewTextBoxColumn";
            this.nombreFicheroDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dsHistoricosCampanyasActual
            // 
            this.dsHistoricosCampanyasActual.DataSetName = "DsHistoricosCampanyas";
            this.dsHistoricosCampanyasActual.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tabHistoricoCampanyas
            // 
            this.tabHistoricoCampanyas.Controls.Add(this.splitContainer1);
            this.tabHistoricoCampanyas.Location = new System.Drawing.Point(4, 22);
            this.tabHistoricoCampanyas.Name = "tabHistoricoCampanyas";
            this.tabHistoricoCampanyas.Padding = new System.Windows.Forms.Padding(3);
            this.tabHistoricoCampanyas.Size = new System.Drawing.Size(776, 503);
            this.tabHistoricoCampanyas.TabIndex = 1;
            this.tabHistoricoCampanyas.Text = "Histórico Campañas";
            this.tabHistoricoCampanyas.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cmbBoxCampanya);
            this.splitContainer1.Panel1.Controls.Add(this.lblCampanya);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgViewHistorico);
            this.splitContainer1.Size = new System.Drawing.Size(770, 497);
            this.splitContainer1.SplitterDistance = 43;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // cmbBoxCampanya
            // 
            this.cmbBoxCampanya.DataSource = this.dsHistoricosCampanyas.CAMPANYA;
            this.cmbBoxCampanya.DisplayMember = "nombreCampanya";
            this.cmbBoxCampanya.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxCampanya.FormattingEnabled = true;
            this.cmbBoxCampanya.Location = new System.Drawing.Point(76, 10);
            this.cmbBoxCampanya.Name = "cmbBoxCampanya";
            this.cmbBoxCampanya.Size = new System.Drawing.Size(223, 21);
            this.cmbBoxCampanya.TabIndex = 1;
            this.cmbBoxCampanya.ValueMember = "idCampanya";
            this.cmbBoxCampanya.SelectedIndexChanged += new System.EventHandler(this.cmbBoxCampanya_SelectedIndexChanged);
            // 
            // dsHistoricosCampanyas
            // 
            this.dsHistoricosCampanyas.DataSetName = "DsHistoricosCampanyas";
            this.dsHistoricosCampanyas.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblCampanya
            // 
            this.lblCampanya.AutoSize = true;
            this.lblCampanya.Location = new System.Drawing.Point(15, 14);
            this.lblCampanya.Name = "lblCampanya";
            this.lblCampanya.Size = new System.Drawing.Size(52, 13);
            this.lblCampanya.TabIndex = 0;
            this.lblCampanya.Text = "Campaña";
            // 
            // dgViewHistorico
            // 
            this.dgViewHistorico.AllowUserToAddRows = false;
            this.dgViewHistorico.AllowUserToDeleteRows = false;
            this.dgViewHistorico.AutoGenerateColumns = false;
            this.dgViewHistorico.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgViewHistorico.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgViewHistorico.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.direccionTerminalDataGridViewTextBoxColumn1,
            this.nombreDataGridViewTextBoxColumn1,
            this.fechaDataGridViewTextBoxColumn1,
            this.enviadoDataGridViewCheckBoxColumn1,
            this.rechazadoDataGridViewCheckBoxColumn1,
            this.ningunFormatoValidoDataGridViewCheckBoxColumn1,
            this.errorDataGridViewCheckBoxColumn1,
            this.timeoutDataGridViewCheckBoxColumn1,
            this.numeroIntentosDataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.descripcionDataGridViewTextBoxColumn1,
            this.nombreFicheroDataGridViewTextBoxColumn1});
            this.dgViewHistorico.DataMember = "CONTACTOS_CAMPANYA";
            this.dgViewHistorico.DataSource = this.dsHistoricosCampanyas;
            this.dgViewHistorico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgViewHistorico.Location = new System.Drawing.Point(0, 0);
            this.dgViewHistorico.Name = "dgViewHistorico";
            this.dgViewHistorico.ReadOnly = true;
            this.dgViewHistorico.RowHeadersWidth = 15;
            this.dgViewHistorico.Size = new System.Drawing.Size(770, 453);
            this.dgViewHistorico.TabIndex = 0;
            // 
            // direccionTerminalDataGridViewTextBoxColumn1
            // 
            this.direccionTerminalDataGridViewTextBoxColumn1.DataPropertyName = "direccionTerminal";
            this.direccionTerminalDataGridViewTextBoxColumn1.HeaderText = "Dispositivo";
            this.direccionTerminalDataGridViewTextBoxColumn1.Name = "direccionTerminalDataGridViewTextBoxColumn1";
            this.direccionTerminalDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // nombreDataGridViewTextBoxColumn1
            // 
            this.nombreDataGridViewTextBoxColumn1.DataPropertyName = "nombre";
            this.nombreDataGridViewTextBoxColumn1.HeaderText = "Nombre";
            this.nombreDataGridViewTextBoxColumn1.Name = "nombreDataGridViewTextBoxColumn1";
            this.nombreDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // fechaDataGridViewTextBoxColumn1
            // 
            this.fechaDataGridViewTextBoxColumn1.DataPropertyName = "fecha";
            this.fechaDataGridViewTextBoxColumn1.HeaderText = "Fecha";
            this.fechaDataGridViewTextBoxColumn1.Name = "fechaDataGridViewTextBoxColumn1";
            this.fechaDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // enviadoDataGridViewCheckBoxColumn1
            // 
            this.enviadoDataGridViewCheckBoxColumn1.DataPropertyName = "enviado";
            this.enviadoDataGridViewCheckBoxColumn1.HeaderText = "Enviado";
            this.enviadoDataGridViewCheckBoxColumn1.Name = "enviadoDataGridViewCheckBoxColumn1";
            this.enviadoDataGridViewCheckBoxColumn1.ReadOnly = true;
            // 
            // rechazadoDataGridViewCheckBoxColumn1
            // 
            this.rechazadoDataGridViewCheckBoxColumn1.DataPropertyName = "rechazado";
            this.rechazadoDataGridViewCheckBoxColumn1.HeaderText = "Rechazado";
            this.rechazadoDataGridViewCheckBoxColumn1.Name = "rechazadoDataGridViewCheckBoxColumn1";
            this.rechazadoDataGridViewCheckBoxColumn1.ReadOnly = true;
            // 
            // ningunFormatoValidoDataGridViewCheckBoxColumn1
            // 
            this.ningunFormatoValidoDataGridViewCheckBoxColumn1.DataPropertyName = "ningunFormatoValido";
            this.ningunFormatoValidoDataGridViewCheckBoxColumn1.HeaderText = "Ningún Formato Válido";
            this.ningunFormatoValidoDataGridViewCheckBoxColumn1.Name = "ningunFormatoValidoDataGridViewCheckBoxColumn1";
            this.ningunFormatoValidoDataGridViewCheckBoxColumn1.ReadOnly = true;
            // 
            // errorDataGridViewCheckBoxColumn1
            // 
            this.errorDataGridViewCheckBoxColumn1.DataPropertyName = "error";
            this.errorDataGridViewCheckBoxColumn1.HeaderText = "Error";
            this.errorDataGridViewCheckBoxColumn1.Name = "errorDataGridViewCheckBoxColumn1";
            this.errorDataGridViewCheckBoxColumn1.ReadOnly = true;
            // 
            // timeoutDataGridViewCheckBoxColumn1
            // 
            this.timeoutDataGridViewCheckBoxColumn1.DataPropertyName = "timeout";
            this.timeoutDataGridViewCheckBoxColumn1.HeaderText = "Timeout";
            this.timeoutDataGridViewCheckBoxColumn1.Name = "timeoutDataGridViewCheckBoxColumn1";
            this.timeoutDataGridViewCheckBoxColumn1.ReadOnly = true;
            // 
            // numeroIntentosDataGridViewTextBoxColumn1
            // 
            this.numeroIntentosDataGridViewTextBoxColumn1.DataPropertyName = "numeroIntentos";
            this.numeroIntentosDataGridViewTextBoxColumn1.HeaderText = "Intentos TimeOut";
            this.numeroIntentosDataGridViewTextBoxColumn1.Name = "numeroIntentosDataGridViewTextBoxColumn1";
            this.numeroIntentosDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "numeroIntentosError";
            this.dataGridViewTextBoxColumn1.HeaderText = "Intentos Error";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // descripcionDataGridViewTextBoxColumn1
            // 
            this.descripcionDataGridViewTextBoxColumn1.DataPropertyName = "descripcion";
            this.descripcionDataGridViewTextBoxColumn1.HeaderText = "Recurso";
            this.descripcionDataGridViewTextBoxColumn1.Name = "descripcionDataGridViewTextBoxColumn1";
            this.descripcionDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // nombreFicheroDataGridViewTextBoxColumn1
            // 
            this.nombreFicheroDataGridViewTextBoxColumn1.DataPropertyName = "nombreFichero";
            this.nombreFicheroDataGridViewTextBoxColumn1.HeaderText = "Nombre al enviar";
            this.nombreFicheroDataGridViewTextBoxColumn1.Name = "nombreFicheroDataGridViewTextBoxColumn1";
            this.nombreFicheroDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(583, 3);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 23);
            this.btnCerrar.TabIndex = 12;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.button1_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tabHistoricos);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.btnPDF);
            this.splitContainer2.Panel2.Controls.Add(this.lblCuantosEnviados);
            this.splitContainer2.Panel2.Controls.Add(this.lblCuantosDetectados);
            this.splitContainer2.Panel2.Controls.Add(this.lbenviados);
            this.splitContainer2.Panel2.Controls.Add(this.btnCerrar);
            this.splitContainer2.Panel2.Controls.Add(this.lbdetectados);
            this.splitContainer2.Size = new System.Drawing.Size(784, 564);
            this.splitContainer2.SplitterDistance = 529;
            this.splitContainer2.TabIndex = 13;
            // 
            // btnPDF
            // 
            this.btnPDF.Location = new System.Drawing.Point(438, 3);
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Size = new System.Drawing.Size(75, 23);
            this.btnPDF.TabIndex = 15;
            this.btnPDF.Text = "PDF";
            this.btnPDF.UseVisualStyleBackColor = true;
            this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
            // 
            // lblCuantosEnviados
            // 
            this.lblCuantosEnviados.AutoSize = true;
            this.lblCuantosEnviados.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCuantosEnviados.Location = new System.Drawing.Point(255, 8);
            this.lblCuantosEnviados.Name = "lblCuantosEnviados";
            this.lblCuantosEnviados.Size = new System.Drawing.Size(14, 13);
            this.lblCuantosEnviados.TabIndex = 14;
            this.lblCuantosEnviados.Text = "0";
            // 
            // lblCuantosDetectados
            // 
            this.lblCuantosDetectados.AutoSize = true;
            this.lblCuantosDetectados.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCuantosDetectados.Location = new System.Drawing.Point(114, 8);
            this.lblCuantosDetectados.Name = "lblCuantosDetectados";
            this.lblCuantosDetectados.Size = new System.Drawing.Size(14, 13);
            this.lblCuantosDetectados.TabIndex = 13;
            this.lblCuantosDetectados.Text = "0";
            // 
            // taContactosCampanya
            // 
            this.taContactosCampanya.ClearBeforeFill = true;
            // 
            // taCampanya
            // 
            this.taCampanya.ClearBeforeFill = true;
            // 
            // FrmHistoricoCampanyas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 564);
            this.Controls.Add(this.splitContainer2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FrmHistoricoCampanyas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Histórico Campañas";
            this.Load += new System.EventHandler(this.FrmHistoricoCampanyas_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHistoricoCampanyas_FormClosing);
            this.tabHistoricos.ResumeLayout(false);
            this.tabCampanyaActual.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgViewCampanya)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsHistoricosCampanyasActual)).EndInit();
            this.tabHistoricoCampanyas.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsHistoricosCampanyas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewHistorico)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbenviados;
        private System.Windows.Forms.Label lbdetectados;
        private System.Windows.Forms.TabControl tabHistoricos;
        private System.Windows.Forms.TabPage tabCampanyaActual;
        private System.Windows.Forms.TabPage tabHistoricoCampanyas;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dgViewCampanya;
        private System.Windows.Forms.ComboBox cmbBoxCampanya;
        private System.Windows.Forms.Label lblCampanya;
        private System.Windows.Forms.DataGridView dgViewHistorico;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private Datasets.DsHistoricosCampanyas dsHistoricosCampanyasActual;
        private Datasets.DsHistoricosCampanyas dsHistoricosCampanyas;
        private Datasets.DsHistoricosCampanyasTableAdapters.CONTACTOS_CAMPANYATableAdapter taContactosCampanya;
        private Datasets.DsHistoricosCampanyasTableAdapters.QueriesTableAdapter queries;
        private Datasets.DsHistoricosCampanyasTableAdapters.CAMPANYATableAdapter taCampanya;
        private System.Windows.Forms.DataGridViewTextBoxColumn direccionTerminalDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn enviadoDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn rechazadoDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ningunFormatoValidoDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn errorDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn timeoutDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroIntentosDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn descripcionDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreFicheroDataGridViewTextBoxColumn1;
        private System.Windows.Forms.Label lblCuantosEnviados;
        private System.Windows.Forms.Label lblCuantosDetectados;
        private System.Windows.Forms.DataGridViewTextBoxColumn direccionTerminalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn enviadoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn rechazadoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ningunFormatoValidoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn errorDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn timeoutDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroIntentosDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroIntentosError;
        private System.Windows.Forms.DataGridViewTextBoxColumn descripcionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreFicheroDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button btnPDF;
    }
}
