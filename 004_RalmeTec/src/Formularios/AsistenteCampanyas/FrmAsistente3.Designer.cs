namespace RalmeTec.Formularios.AsistenteCampanyas
{
    partial class FrmAsistente3
    {
        private System.Windows.Forms.Label lblRemitente;
        private System.Windows.Forms.TextBox txtBoxRemitente;
        private System.Windows.Forms.Label lblIntentosTimeout;
        private System.Windows.Forms.NumericUpDown numUpDownIntentosTimeout;
        private System.Windows.Forms.Label lblIntentosError;
        private System.Windows.Forms.NumericUpDown numUpDownIntentosError;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblRemitente = new System.Windows.Forms.Label();
            this.txtBoxRemitente = new System.Windows.Forms.TextBox();
            this.lblIntentosTimeout = new System.Windows.Forms.Label();
            this.numUpDownIntentosTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblIntentosError = new System.Windows.Forms.Label();
            this.numUpDownIntentosError = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownIntentosTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownIntentosError)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAnterior
            // 
            this.btnAnterior.Click += new System.EventHandler(this.btnAnterior_Click);
            // 
            // btnSiguiente
            // 
            this.btnSiguiente.Text = "Finalizar";
            this.btnSiguiente.Click += new System.EventHandler(this.btnSiguiente_Click);
            // 
            // lblRemitente
            // 
            this.lblRemitente.AutoSize = true;
            this.lblRemitente.Location = new System.Drawing.Point(17, 37);
            this.lblRemitente.Name = "lblRemitente";
            this.lblRemitente.Text = "Remitente (nombre Bluetooth)";
            // 
            // txtBoxRemitente
            // 
            this.txtBoxRemitente.Location = new System.Drawing.Point(260, 34);
            this.txtBoxRemitente.MaxLength = 50;
            this.txtBoxRemitente.Name = "txtBoxRemitente";
            this.txtBoxRemitente.Size = new System.Drawing.Size(220, 20);
            this.txtBoxRemitente.TabIndex = 0;
            // 
            // lblIntentosTimeout
            // 
            this.lblIntentosTimeout.AutoSize = true;
            this.lblIntentosTimeout.Location = new System.Drawing.Point(17, 87);
            this.lblIntentosTimeout.Name = "lblIntentosTimeout";
            this.lblIntentosTimeout.Text = "Intentos de conexión por timeout";
            // 
            // numUpDownIntentosTimeout
            // 
            this.numUpDownIntentosTimeout.Location = new System.Drawing.Point(260, 84);
            this.numUpDownIntentosTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUpDownIntentosTimeout.Name = "numUpDownIntentosTimeout";
            this.numUpDownIntentosTimeout.Size = new System.Drawing.Size(60, 20);
            this.numUpDownIntentosTimeout.TabIndex = 1;
            this.numUpDownIntentosTimeout.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblIntentosError
            // 
            this.lblIntentosError.AutoSize = true;
            this.lblIntentosError.Location = new System.Drawing.Point(17, 137);
            this.lblIntentosError.Name = "lblIntentosError";
            this.lblIntentosError.Text = "Intentos de conexión por error";
            // 
            // numUpDownIntentosError
            // 
            this.numUpDownIntentosError.Location = new System.Drawing.Point(260, 134);
            this.numUpDownIntentosError.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUpDownIntentosError.Name = "numUpDownIntentosError";
            this.numUpDownIntentosError.Size = new System.Drawing.Size(60, 20);
            this.numUpDownIntentosError.TabIndex = 2;
            this.numUpDownIntentosError.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // FrmAsistente3
            // 
            this.Controls.Add(this.lblRemitente);
            this.Controls.Add(this.txtBoxRemitente);
            this.Controls.Add(this.lblIntentosTimeout);
            this.Controls.Add(this.numUpDownIntentosTimeout);
            this.Controls.Add(this.lblIntentosError);
            this.Controls.Add(this.numUpDownIntentosError);
            this.Name = "FrmAsistente3";
            this.Text = "Asistente de campañas: remitente e intentos";
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownIntentosTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownIntentosError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
