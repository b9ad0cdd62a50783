namespace RalmeTec.Formularios.Utilidad
{
    partial class FrmBarraProgreso
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBarraProgreso));
            this.barraProgreso = new System.Windows.Forms.ProgressBar();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tlStrLblEtqEstado = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlStrLblEstado = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlStripLblContaOperaciones = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // barraProgreso
            // 
            this.barraProgreso.Location = new System.Drawing.Point(12, 16);
            this.barraProgreso.Name = "barraProgreso";
            this.barraProgreso.Size = new System.Drawing.Size(421, 23);
            this.barraProgreso.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStripLblContaOperaciones,
            this.tlStrLblEtqEstado,
            this.tlStrLblEstado});
            this.statusStrip1.Location = new System.Drawing.Point(0, 55);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(445, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tlStrLblEtqEstado
            // 
            this.tlStrLblEtqEstado.Name = "tlStrLblEtqEstado";
            this.tlStrLblEtqEstado.Size = new System.Drawing.Size(45, 17);
            this.tlStrLblEtqEstado.Text = "Estado:";
            // 
            // tlStrLblEstado
            // 
            this.tlStrLblEstado.Name = "tlStrLblEstado";
            this.tlStrLblEstado.Size = new System.Drawing.Size(0, 17);
            // 
            // tlStripLblContaOperaciones
            // 
            this.tlStripLblContaOperaciones.Name = "tlStripLblContaOperaciones";
            this.tlStripLblContaOperaciones.Size = new System.Drawing.Size(110, 17);
            this.tlStripLblContaOperaciones.Text = "0 de 0 completados";
            // 
            // FrmBarraProgreso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 77);
            this.ControlBox = false;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.barraProgreso);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBarraProgreso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Progreso";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBarraProgreso_FormClosed);
            this.Load += new System.EventHandler(this.FrmBarraProgreso_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar barraProgreso;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tlStrLblEtqEstado;
        private System.Windows.Forms.ToolStripStatusLabel tlStrLblEstado;
        private System.Windows.Forms.ToolStripStatusLabel tlStripLblContaOperaciones;
    }
}
