namespace RalmeTec.Formularios.AsistenteCampanyas
{
    partial class FrmImportarTexto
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

        private void InitializeComponent()
        {
            this.lblTexto = new System.Windows.Forms.Label();
            this.txtBoxTexto = new System.Windows.Forms.TextBox();
            this.btnSelFichero = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBoxDescripcion = new System.Windows.Forms.TextBox();
            this.lblNombreAlEnviar = new System.Windows.Forms.Label();
            this.txtBoxNombreAlEnviar = new System.Windows.Forms.TextBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblTexto
            // 
            this.lblTexto.AutoSize = true;
            this.lblTexto.Location = new System.Drawing.Point(12, 10);
            this.lblTexto.Name = "lblTexto";
            this.lblTexto.Size = new System.Drawing.Size(34, 13);
            this.lblTexto.TabIndex = 0;
            this.lblTexto.Text = "Texto";
            // 
            // txtBoxTexto
            // 
            this.txtBoxTexto.Location = new System.Drawing.Point(12, 27);
            this.txtBoxTexto.Multiline = true;
            this.txtBoxTexto.Name = "txtBoxTexto";
            this.txtBoxTexto.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBoxTexto.Size = new System.Drawing.Size(343, 148);
            this.txtBoxTexto.TabIndex = 1;
            // 
            // btnSelFichero
            // 
            this.btnSelFichero.Location = new System.Drawing.Point(365, 26);
            this.btnSelFichero.Name = "btnSelFichero";
            this.btnSelFichero.Size = new System.Drawing.Size(31, 23);
            this.btnSelFichero.TabIndex = 2;
            this.btnSelFichero.Text = "...";
            this.btnSelFichero.UseVisualStyleBackColor = true;
            this.btnSelFichero.Click += new System.EventHandler(this.btnSelFichero_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 187);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Descripción";
            // 
            // txtBoxDescripcion
            // 
            this.txtBoxDescripcion.Location = new System.Drawing.Point(12, 203);
            this.txtBoxDescripcion.MaxLength = 150;
            this.txtBoxDescripcion.Name = "txtBoxDescripcion";
            this.txtBoxDescripcion.Size = new System.Drawing.Size(384, 20);
            this.txtBoxDescripcion.TabIndex = 4;
            // 
            // lblNombreAlEnviar
            // 
            this.lblNombreAlEnviar.AutoSize = true;
            this.lblNombreAlEnviar.Location = new System.Drawing.Point(12, 236);
            this.lblNombreAlEnviar.Name = "lblNombreAlEnviar";
            this.lblNombreAlEnviar.Size = new System.Drawing.Size(142, 13);
            this.lblNombreAlEnviar.TabIndex = 5;
            this.lblNombreAlEnviar.Text = "Nombre del archivo al enviar";
            // 
            // txtBoxNombreAlEnviar
            // 
            this.txtBoxNombreAlEnviar.Location = new System.Drawing.Point(12, 252);
            this.txtBoxNombreAlEnviar.MaxLength = 30;
            this.txtBoxNombreAlEnviar.Name = "txtBoxNombreAlEnviar";
            this.txtBoxNombreAlEnviar.Size = new System.Drawing.Size(384, 20);
            this.txtBoxNombreAlEnviar.TabIndex = 6;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(100, 287);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 23);
            this.btnAceptar.TabIndex = 7;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(235, 287);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 8;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Archivos de texto (*.txt)|*.txt|Todos los archivos (*.*)|*.*";
            // 
            // FrmImportarTexto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 322);
            this.Controls.Add(this.lblTexto);
            this.Controls.Add(this.txtBoxTexto);
            this.Controls.Add(this.btnSelFichero);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBoxDescripcion);
            this.Controls.Add(this.lblNombreAlEnviar);
            this.Controls.Add(this.txtBoxNombreAlEnviar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmImportarTexto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importar Texto";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTexto;
        private System.Windows.Forms.TextBox txtBoxTexto;
        private System.Windows.Forms.Button btnSelFichero;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBoxDescripcion;
        private System.Windows.Forms.Label lblNombreAlEnviar;
        private System.Windows.Forms.TextBox txtBoxNombreAlEnviar;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
