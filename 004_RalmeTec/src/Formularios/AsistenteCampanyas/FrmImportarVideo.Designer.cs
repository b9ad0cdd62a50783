namespace RalmeTec.Formularios.AsistenteCampanyas
{
    partial class FrmImportarVideo
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.lblFormatosImportacion = new System.Windows.Forms.Label();
            this.chkLisFormatosVideo = new System.Windows.Forms.CheckedListBox();
            this.btnSelFichero = new System.Windows.Forms.Button();
            this.txtBoxRutaFichero = new System.Windows.Forms.TextBox();
            this.lblRutaFichero = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.dsImportarVideo1 = new RalmeTec.Datasets.DsImportarVideo();
            this.txtBoxNombreAlEnviar = new System.Windows.Forms.TextBox();
            this.lblNombreAlEnviar = new System.Windows.Forms.Label();
            this.txtBoxDescripcion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dsImportarVideo1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(235, 287);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 13;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(100, 287);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 23);
            this.btnAceptar.TabIndex = 12;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // lblFormatosImportacion
            // 
            this.lblFormatosImportacion.AutoSize = true;
            this.lblFormatosImportacion.Location = new System.Drawing.Point(12, 63);
            this.lblFormatosImportacion.Name = "lblFormatosImportacion";
            this.lblFormatosImportacion.Size = new System.Drawing.Size(107, 13);
            this.lblFormatosImportacion.TabIndex = 11;
            this.lblFormatosImportacion.Text = "Formatos importación";
            // 
            // chkLisFormatosVideo
            // 
            this.chkLisFormatosVideo.CheckOnClick = true;
            this.chkLisFormatosVideo.Location = new System.Drawing.Point(12, 81);
            this.chkLisFormatosVideo.Name = "chkLisFormatosVideo";
            this.chkLisFormatosVideo.Size = new System.Drawing.Size(384, 94);
            this.chkLisFormatosVideo.TabIndex = 10;
            // 
            // btnSelFichero
            // 
            this.btnSelFichero.Location = new System.Drawing.Point(365, 26);
            this.btnSelFichero.Name = "btnSelFichero";
            this.btnSelFichero.Size = new System.Drawing.Size(31, 23);
            this.btnSelFichero.TabIndex = 9;
            this.btnSelFichero.Text = "...";
            this.btnSelFichero.UseVisualStyleBackColor = true;
            this.btnSelFichero.Click += new System.EventHandler(this.btnSelFichero_Click);
            // 
            // txtBoxRutaFichero
            // 
            this.txtBoxRutaFichero.Location = new System.Drawing.Point(12, 27);
            this.txtBoxRutaFichero.Name = "txtBoxRutaFichero";
            this.txtBoxRutaFichero.Size = new System.Drawing.Size(343, 20);
            this.txtBoxRutaFichero.TabIndex = 8;
            // 
            // lblRutaFichero
            // 
            this.lblRutaFichero.AutoSize = true;
            this.lblRutaFichero.Location = new System.Drawing.Point(12, 10);
            this.lblRutaFichero.Name = "lblRutaFichero";
            this.lblRutaFichero.Size = new System.Drawing.Size(65, 13);
            this.lblRutaFichero.TabIndex = 7;
            this.lblRutaFichero.Text = "Ruta fichero";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Archivos de vídeo (*.3gp,*.mp4,*.avi,*.mpg,*.mov)|*.3gp;*.mp4;*.avi;*.mpg;*.mov|T" +
                "odos los archivos (*.*)|*.*";
            // 
            // dsImportarVideo1
            // 
            this.dsImportarVideo1.DataSetName = "DsImportarVideo";
            this.dsImportarVideo1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtBoxNombreAlEnviar
            // 
            this.txtBoxNombreAlEnviar.Location = new System.Drawing.Point(12, 252);
            this.txtBoxNombreAlEnviar.MaxLength = 30;
            this.txtBoxNombreAlEnviar.Name = "txtBoxNombreAlEnviar";
            this.txtBoxNombreAlEnviar.Size = new System.Drawing.Size(384, 20);
            this.txtBoxNombreAlEnviar.TabIndex = 17;
            // 
            // lblNombreAlEnviar
            // 
            this.lblNombreAlEnviar.AutoSize = true;
            this.lblNombreAlEnviar.Location = new System.Drawing.Point(12, 236);
            this.lblNombreAlEnviar.Name = "lblNombreAlEnviar";
            this.lblNombreAlEnviar.Size = new System.Drawing.Size(142, 13);
            this.lblNombreAlEnviar.TabIndex = 16;
            this.lblNombreAlEnviar.Text = "Nombre del archivo al enviar";
            // 
            // txtBoxDescripcion
            // 
            this.txtBoxDescripcion.Location = new System.Drawing.Point(12, 203);
            this.txtBoxDescripcion.MaxLength = 150;
            this.txtBoxDescripcion.Name = "txtBoxDescripcion";
            this.txtBoxDescripcion.Size = new System.Drawing.Size(384, 20);
            this.txtBoxDescripcion.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 187);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Descripción";
            // 
            // FrmImportarVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 322);
            this.Controls.Add(this.txtBoxNombreAlEnviar);
            this.Controls.Add(this.lblNombreAlEnviar);
            this.Controls.Add(this.txtBoxDescripcion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.lblFormatosImportacion);
            this.Controls.Add(this.chkLisFormatosVideo);
            this.Controls.Add(this.btnSelFichero);
            this.Controls.Add(this.txtBoxRutaFichero);
            this.Controls.Add(this.lblRutaFichero);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmImportarVideo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importar Vídeo";
            this.Load += new System.EventHandler(this.FrmImportarVideo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsImportarVideo1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Label lblFormatosImportacion;
        private System.Windows.Forms.CheckedListBox chkLisFormatosVideo;
        private System.Windows.Forms.Button btnSelFichero;
        private System.Windows.Forms.TextBox txtBoxRutaFichero;
        private System.Windows.Forms.Label lblRutaFichero;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private RalmeTec.Datasets.DsImportarVideo dsImportarVideo1;
        private System.Windows.Forms.TextBox txtBoxNombreAlEnviar;
        private System.Windows.Forms.Label lblNombreAlEnviar;
        private System.Windows.Forms.TextBox txtBoxDescripcion;
        private System.Windows.Forms.Label label1;
    }
}
