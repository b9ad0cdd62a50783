namespace RalmeTec.Formularios
{
    partial class FrmOpciones
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkBoxautoarranque;
        private System.Windows.Forms.CheckBox chkMinimizar;
        private System.Windows.Forms.GroupBox grpBoxArranque;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.GroupBox grpBoxOpcRed;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numUpDownSegundosComprobaciones;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOpciones));
            this.chkBoxautoarranque = new System.Windows.Forms.CheckBox();
            this.chkMinimizar = new System.Windows.Forms.CheckBox();
            this.grpBoxArranque = new System.Windows.Forms.GroupBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grpBoxOpcRed = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numUpDownSegundosComprobaciones = new System.Windows.Forms.NumericUpDown();
            this.grpBoxArranque.SuspendLayout();
            this.grpBoxOpcRed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownSegundosComprobaciones)).BeginInit();
            this.SuspendLayout();
            // 
            // chkBoxautoarranque
            // 
            this.chkBoxautoarranque.AutoSize = true;
            this.chkBoxautoarranque.Checked = true;
            this.chkBoxautoarranque.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxautoarranque.Location = new System.Drawing.Point(6, 19);
            this.chkBoxautoarranque.Name = "chkBoxautoarranque";
            this.chkBoxautoarranque.Size = new System.Drawing.Size(90, 17);
            this.chkBoxautoarranque.TabIndex = 0;
            this.chkBoxautoarranque.Text = "Autoarranque";
            this.chkBoxautoarranque.UseVisualStyleBackColor = true;
            // 
            // chkMinimizar
            // 
            this.chkMinimizar.AutoSize = true;
            this.chkMinimizar.Checked = true;
            this.chkMinimizar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMinimizar.Location = new System.Drawing.Point(6, 42);
            this.chkMinimizar.Name = "chkMinimizar";
            this.chkMinimizar.Size = new System.Drawing.Size(122, 17);
            this.chkMinimizar.TabIndex = 1;
            this.chkMinimizar.Text = "Minimizar al arrancar";
            this.chkMinimizar.UseVisualStyleBackColor = true;
            // 
            // grpBoxArranque
            // 
            this.grpBoxArranque.Controls.Add(this.chkBoxautoarranque);
            this.grpBoxArranque.Controls.Add(this.chkMinimizar);
            this.grpBoxArranque.Location = new System.Drawing.Point(16, 12);
            this.grpBoxArranque.Name = "grpBoxArranque";
            this.grpBoxArranque.Size = new System.Drawing.Size(226, 68);
            this.grpBoxArranque.TabIndex = 2;
            this.grpBoxArranque.TabStop = false;
            this.grpBoxArranque.Text = "Arranque";
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(39, 147);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 23);
            this.btnAceptar.TabIndex = 3;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(147, 147);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // grpBoxOpcRed
            // 
            this.grpBoxOpcRed.Controls.Add(this.label1);
            this.grpBoxOpcRed.Controls.Add(this.numUpDownSegundosComprobaciones);
            this.grpBoxOpcRed.Location = new System.Drawing.Point(16, 86);
            this.grpBoxOpcRed.Name = "grpBoxOpcRed";
            this.grpBoxOpcRed.Size = new System.Drawing.Size(226, 51);
            this.grpBoxOpcRed.TabIndex = 3;
            this.grpBoxOpcRed.TabStop = false;
            this.grpBoxOpcRed.Text = "Instalacion en red";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Intervalo Comprobaciones(seg)";
            // 
            // numUpDownSegundosComprobaciones
            // 
            this.numUpDownSegundosComprobaciones.Location = new System.Drawing.Point(165, 19);
            this.numUpDownSegundosComprobaciones.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numUpDownSegundosComprobaciones.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numUpDownSegundosComprobaciones.Name = "numUpDownSegundosComprobaciones";
            this.numUpDownSegundosComprobaciones.Size = new System.Drawing.Size(49, 20);
            this.numUpDownSegundosComprobaciones.TabIndex = 0;
            this.numUpDownSegundosComprobaciones.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // FrmOpciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(259, 180);
            this.Controls.Add(this.grpBoxOpcRed);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.grpBoxArranque);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpciones";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Opciones de ZalleDex";
            this.Load += new System.EventHandler(this.FrmOpciones_Load);
            this.grpBoxArranque.ResumeLayout(false);
            this.grpBoxArranque.PerformLayout();
            this.grpBoxOpcRed.ResumeLayout(false);
            this.grpBoxOpcRed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownSegundosComprobaciones)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
