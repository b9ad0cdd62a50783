namespace RalmeTec.Formularios
{
    partial class FrmPrerequisitos
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPrerequisitos;
        private System.Windows.Forms.Button btnAceptar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrerequisitos));
            this.lblPrerequisitos = new System.Windows.Forms.Label();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPrerequisitos
            // 
            this.lblPrerequisitos.Location = new System.Drawing.Point(12, 12);
            this.lblPrerequisitos.Name = "lblPrerequisitos";
            this.lblPrerequisitos.Size = new System.Drawing.Size(360, 90);
            this.lblPrerequisitos.TabIndex = 0;
            this.lblPrerequisitos.Text = "No se ha encontrado ningún adaptador Bluetooth en este ordenador, " +
                "así que la campaña se ha parado y queda como abortada.\n\n" +
                "Para mandar campañas ZalleDex necesita un adaptador Bluetooth instalado y encendido. " +
                "Conéctelo o actívelo antes de empezar otra campaña.";
            // 
            // btnAceptar
            // 
            this.btnAceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAceptar.Location = new System.Drawing.Point(297, 110);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 23);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // FrmPrerequisitos
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 145);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.lblPrerequisitos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrerequisitos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prerrequisitos de ZalleDex";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
