namespace RalmeTec.Formularios
{
    partial class FrmInformeHistorico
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblCampanya = new System.Windows.Forms.Label();
            this.lblFechas = new System.Windows.Forms.Label();
            this.lblTotales = new System.Windows.Forms.Label();
            this.dgViewContactos = new System.Windows.Forms.DataGridView();
            this.btnGuardarPDF = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.dsHistoricosCampanyas = new RalmeTec.Datasets.DsHistoricosCampanyas();
            this.taCampanya = new RalmeTec.Datasets.DsHistoricosCampanyasTableAdapters.CAMPANYATableAdapter();
            this.taContactosCampanya = new RalmeTec.Datasets.DsHistoricosCampanyasTableAdapters.CONTACTOS_CAMPANYATableAdapter();
            this.queries = new RalmeTec.Datasets.DsHistoricosCampanyasTableAdapters.QueriesTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewContactos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCampanya
            // 
            this.lblCampanya.AutoSize = true;
            this.lblCampanya.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblCampanya.Location = new System.Drawing.Point(12, 9);
            this.lblCampanya.Name = "lblCampanya";
            this.lblCampanya.Text = "Campaña:";
            // 
            // lblFechas
            // 
            this.lblFechas.AutoSize = true;
            this.lblFechas.Location = new System.Drawing.Point(12, 34);
            this.lblFechas.Name = "lblFechas";
            // 
            // lblTotales
            // 
            this.lblTotales.AutoSize = true;
            this.lblTotales.Location = new System.Drawing.Point(12, 54);
            this.lblTotales.Name = "lblTotales";
            // 
            // dgViewContactos
            // 
            this.dgViewContactos.AllowUserToAddRows = false;
            this.dgViewContactos.AllowUserToDeleteRows = false;
            this.dgViewContactos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgViewContactos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgViewContactos.DataMember = "CONTACTOS_CAMPANYA";
            this.dgViewContactos.DataSource = this.dsHistoricosCampanyas;
            this.dgViewContactos.Location = new System.Drawing.Point(12, 80);
            this.dgViewContactos.Name = "dgViewContactos";
            this.dgViewContactos.ReadOnly = true;
            this.dgViewContactos.RowHeadersWidth = 15;
            this.dgViewContactos.Size = new System.Drawing.Size(760, 330);
            // 
            // btnGuardarPDF
            // 
            this.btnGuardarPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuardarPDF.Location = new System.Drawing.Point(566, 420);
            this.btnGuardarPDF.Name = "btnGuardarPDF";
            this.btnGuardarPDF.Size = new System.Drawing.Size(110, 23);
            this.btnGuardarPDF.Text = "Guardar PDF...";
            this.btnGuardarPDF.Click += new System.EventHandler(this.btnGuardarPDF_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.Location = new System.Drawing.Point(697, 420);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 23);
            this.btnCerrar.Text = "Cerrar";
            // 
            // FrmInformeHistorico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(784, 452);
            this.Controls.Add(this.lblCampanya);
            this.Controls.Add(this.lblFechas);
            this.Controls.Add(this.lblTotales);
            this.Controls.Add(this.dgViewContactos);
            this.Controls.Add(this.btnGuardarPDF);
            this.Controls.Add(this.btnCerrar);
            this.MinimizeBox = false;
            this.Name = "FrmInformeHistorico";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Informe de campaña";
            ((System.ComponentModel.ISupportInitialize)(this.dgViewContactos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCampanya;
        private System.Windows.Forms.Label lblFechas;
        private System.Windows.Forms.Label lblTotales;
        private System.Windows.Forms.DataGridView dgViewContactos;
        private System.Windows.Forms.Button btnGuardarPDF;
        private System.Windows.Forms.Button btnCerrar;
        private Datasets.DsHistoricosCampanyas dsHistoricosCampanyas;
        private Datasets.DsHistoricosCampanyasTableAdapters.CAMPANYATableAdapter taCampanya;
        private Datasets.DsHistoricosCampanyasTableAdapters.CONTACTOS_CAMPANYATableAdapter taContactosCampanya;
        private Datasets.DsHistoricosCampanyasTableAdapters.QueriesTableAdapter queries;
    }
}
