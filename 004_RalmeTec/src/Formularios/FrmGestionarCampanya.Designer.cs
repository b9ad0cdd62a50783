namespace RalmeTec.Formularios
{
    partial class FrmGestionarCampanya
    {
        private System.Windows.Forms.DataGridView dgvCampanyas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaInicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaFin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemitente;
        private System.Windows.Forms.Button btnEditar;
        private System.Windows.Forms.Button btnBorrar;
        private System.Windows.Forms.Button btnCerrar;
        private RalmeTec.Datasets.DsAsistenteCampanya dsAsistenteCampanya;
        private RalmeTec.Datasets.DsAsistenteCampanyaTableAdapters.CAMPANYATableAdapter taCampanya;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dgvCampanyas = new System.Windows.Forms.DataGridView();
            this.colNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaFin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemitente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnEditar = new System.Windows.Forms.Button();
            this.btnBorrar = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.dsAsistenteCampanya = new RalmeTec.Datasets.DsAsistenteCampanya();
            this.taCampanya = new RalmeTec.Datasets.DsAsistenteCampanyaTableAdapters.CAMPANYATableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCampanyas)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCampanyas
            // 
            this.dgvCampanyas.AllowUserToAddRows = false;
            this.dgvCampanyas.AllowUserToDeleteRows = false;
            this.dgvCampanyas.AutoGenerateColumns = false;
            this.dgvCampanyas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNombre,
            this.colFechaInicio,
            this.colFechaFin,
            this.colRemitente});
            this.dgvCampanyas.DataSource = this.dsAsistenteCampanya.CAMPANYA;
            this.dgvCampanyas.Location = new System.Drawing.Point(12, 12);
            this.dgvCampanyas.MultiSelect = false;
            this.dgvCampanyas.Name = "dgvCampanyas";
            this.dgvCampanyas.ReadOnly = true;
            this.dgvCampanyas.RowHeadersVisible = false;
            this.dgvCampanyas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCampanyas.Size = new System.Drawing.Size(590, 215);
            this.dgvCampanyas.TabIndex = 0;
            // 
            // colNombre
            // 
            this.colNombre.DataPropertyName = "nombreCampanya";
            this.colNombre.HeaderText = "Campaña";
            this.colNombre.Name = "colNombre";
            this.colNombre.Width = 200;
            // 
            // colFechaInicio
            // 
            this.colFechaInicio.DataPropertyName = "fechaInicio";
            this.colFechaInicio.HeaderText = "Empieza";
            this.colFechaInicio.Name = "colFechaInicio";
            this.colFechaInicio.Width = 130;
            // 
            // colFechaFin
            // 
            this.colFechaFin.DataPropertyName = "fechaFin";
            this.colFechaFin.HeaderText = "Termina";
            this.colFechaFin.Name = "colFechaFin";
            this.colFechaFin.Width = 130;
            // 
            // colRemitente
            // 
            this.colRemitente.DataPropertyName = "remitente";
            this.colRemitente.HeaderText = "Remitente";
            this.colRemitente.Name = "colRemitente";
            this.colRemitente.Width = 110;
            // 
            // btnEditar
            // 
            this.btnEditar.Location = new System.Drawing.Point(365, 233);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new System.Drawing.Size(75, 23);
            this.btnEditar.TabIndex = 1;
            this.btnEditar.Text = "Editar";
            this.btnEditar.UseVisualStyleBackColor = true;
            this.btnEditar.Click += new System.EventHandler(this.btnEditar_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.Location = new System.Drawing.Point(446, 233);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(75, 23);
            this.btnBorrar.TabIndex = 2;
            this.btnBorrar.Text = "Borrar";
            this.btnBorrar.UseVisualStyleBackColor = true;
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(527, 233);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 23);
            this.btnCerrar.TabIndex = 3;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // FrmGestionarCampanya
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 268);
            this.Controls.Add(this.dgvCampanyas);
            this.Controls.Add(this.btnEditar);
            this.Controls.Add(this.btnBorrar);
            this.Controls.Add(this.btnCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmGestionarCampanya";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gestionar campañas";
            this.Load += new System.EventHandler(this.FrmGestionarCampanya_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCampanyas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
