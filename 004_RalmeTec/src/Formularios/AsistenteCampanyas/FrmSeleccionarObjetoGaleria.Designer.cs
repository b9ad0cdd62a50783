namespace RalmeTec.Formularios.AsistenteCampanyas
{
    partial class FrmSeleccionarObjetoGaleria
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSeleccionarObjetoGaleria));
            this.imgListIconosGrandes = new System.Windows.Forms.ImageList(this.components);
            this.imgListIconosPequenyos = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tlStripCmbBoxVista = new System.Windows.Forms.ToolStripComboBox();
            this.tlLblContaElementos = new System.Windows.Forms.ToolStripLabel();
            this.listViewLista = new System.Windows.Forms.ListView();
            this.descripcionArchivo = new System.Windows.Forms.ColumnHeader();
            this.nombreArchivoAlEnviar = new System.Windows.Forms.ColumnHeader();
            this.rutaArchivo = new System.Windows.Forms.ColumnHeader();
            this.fechaCreacion = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.dsSeleccionarObjetoGaleria1 = new RalmeTec.Datasets.DsSeleccionarObjetoGaleria();
            this.lblTiposObjetos = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbBoxTiposObjetos = new System.Windows.Forms.ToolStripComboBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsSeleccionarObjetoGaleria1)).BeginInit();
            this.SuspendLayout();
            // 
            // imgListIconosGrandes
            // 
            this.imgListIconosGrandes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListIconosGrandes.ImageStream")));
            this.imgListIconosGrandes.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListIconosGrandes.Images.SetKeyName(0, "IconoVideoGrande.PNG");
            this.imgListIconosGrandes.Images.SetKeyName(1, "IconoAudioGrande.PNG");
            this.imgListIconosGrandes.Images.SetKeyName(2, "IconoImagenGrande.PNG");
            this.imgListIconosGrandes.Images.SetKeyName(3, "IconoTextoGrande.PNG");
            this.imgListIconosGrandes.Images.SetKeyName(4, "IconoJavaGrande.PNG");
            // 
            // imgListIconosPequenyos
            // 
            this.imgListIconosPequenyos.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListIconosPequenyos.ImageStream")));
            this.imgListIconosPequenyos.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListIconosPequenyos.Images.SetKeyName(0, "IconoVideoPequenyo.PNG");
            this.imgListIconosPequenyos.Images.SetKeyName(1, "IconoAudioPequenyo.PNG");
            this.imgListIconosPequenyos.Images.SetKeyName(2, "IconoImagenPequenyo.PNG");
            this.imgListIconosPequenyos.Images.SetKeyName(3, "IconoTextoPequenyo.PNG");
            this.imgListIconosPequenyos.Images.SetKeyName(4, "IconoJavaPequenyo.PNG");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(667, 467);
            this.splitContainer1.SplitterDistance = 441;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.listViewLista);
            this.splitContainer2.Size = new System.Drawing.Size(667, 441);
            this.splitContainer2.SplitterDistance = 25;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tlStripCmbBoxVista,
            this.tlLblContaElementos,
            this.toolStripSeparator1,
            this.lblTiposObjetos,
            this.cmbBoxTiposObjetos});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(667, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(30, 22);
            this.toolStripLabel1.Text = "Vista";
            // 
            // tlStripCmbBoxVista
            // 
            this.tlStripCmbBoxVista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tlStripCmbBoxVista.Items.AddRange(new object[] {
            "Icono Pequeños",
            "Iconos Grandes",
            "Tira",
            "Lista",
            "Detalles"});
            this.tlStripCmbBoxVista.Name = "tlStripCmbBoxVista";
            this.tlStripCmbBoxVista.Size = new System.Drawing.Size(121, 25);
            this.tlStripCmbBoxVista.SelectedIndexChanged += new System.EventHandler(this.tlStripCmbBoxVista_SelectedIndexChanged);
            // 
            // tlLblContaElementos
            // 
            this.tlLblContaElementos.Name = "tlLblContaElementos";
            this.tlLblContaElementos.Size = new System.Drawing.Size(118, 22);
            this.tlLblContaElementos.Text = "Objetos: 0 elemento(s)";
            // 
            // listViewLista
            // 
            this.listViewLista.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.descripcionArchivo,
            this.nombreArchivoAlEnviar,
            this.rutaArchivo,
            this.fechaCreacion});
            this.listViewLista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewLista.LargeImageList = this.imgListIconosGrandes;
            this.listViewLista.Location = new System.Drawing.Point(0, 0);
            this.listViewLista.MultiSelect = false;
            this.listViewLista.Name = "listViewLista";
            this.listViewLista.Size = new System.Drawing.Size(667, 415);
            this.listViewLista.SmallImageList = this.imgListIconosPequenyos;
            this.listViewLista.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewLista.TabIndex = 1;
            this.listViewLista.UseCompatibleStateImageBehavior = false;
            this.listViewLista.DoubleClick += new System.EventHandler(this.listViewLista_DoubleClick);
            // 
            // descripcionArchivo
            // 
            this.descripcionArchivo.Text = "Archivo";
            this.descripcionArchivo.Width = 150;
            // 
            // nombreArchivoAlEnviar
            // 
            this.nombreArchivoAlEnviar.Text = "Nombre al enviar";
            this.nombreArchivoAlEnviar.Width = 100;
            // 
            // rutaArchivo
            // 
            this.rutaArchivo.Text = "Ruta del archivo";
            this.rutaArchivo.Width = 390;
            // 
            // fechaCreacion
            // 
            this.fechaCreacion.Text = "Fecha creación";
            this.fechaCreacion.Width = 65;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.btnAceptar, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnCancelar, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(667, 25);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAceptar.Location = new System.Drawing.Point(158, 1);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(94, 24);
            this.btnAceptar.TabIndex = 0;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancelar.Location = new System.Drawing.Point(413, 1);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(94, 24);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // dsSeleccionarObjetoGaleria1
            // 
            this.dsSeleccionarObjetoGaleria1.DataSetName = "DsSeleccionarObjetoGaleria";
            this.dsSeleccionarObjetoGaleria1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblTiposObjetos
            // 
            this.lblTiposObjetos.Name = "lblTiposObjetos";
            this.lblTiposObjetos.Size = new System.Drawing.Size(86, 22);
            this.lblTiposObjetos.Text = "Tipos de objetos";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // cmbBoxTiposObjetos
            // 
            this.cmbBoxTiposObjetos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxTiposObjetos.Items.AddRange(new object[] {
            "Videos",
            "Audios",
            "Imágenes",
            "Textos",
            "Java",
            "Todos"});
            this.cmbBoxTiposObjetos.Name = "cmbBoxTiposObjetos";
            this.cmbBoxTiposObjetos.Size = new System.Drawing.Size(121, 25);
            this.cmbBoxTiposObjetos.SelectedIndexChanged += new System.EventHandler(this.cmbBoxTiposObjetos_SelectedIndexChanged);
            // 
            // FrmSeleccionarObjetoGaleria
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(667, 467);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSeleccionarObjetoGaleria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleccionar objeto de la galería";
            this.Load += new System.EventHandler(this.FrmSeleccionarObjetoGaleria_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsSeleccionarObjetoGaleria1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.ImageList imgListIconosGrandes;
        private System.Windows.Forms.ImageList imgListIconosPequenyos;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ListView listViewLista;
        private System.Windows.Forms.ToolStripComboBox tlStripCmbBoxVista;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel tlLblContaElementos;
        private System.Windows.Forms.ColumnHeader descripcionArchivo;
        private System.Windows.Forms.ColumnHeader nombreArchivoAlEnviar;
        private System.Windows.Forms.ColumnHeader rutaArchivo;
        private System.Windows.Forms.ColumnHeader fechaCreacion;
        private Datasets.DsSeleccionarObjetoGaleria dsSeleccionarObjetoGaleria1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel lblTiposObjetos;
        private System.Windows.Forms.ToolStripComboBox cmbBoxTiposObjetos;
    }
}
