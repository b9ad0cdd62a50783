namespace RalmeTec.Controles
{
    partial class CtrCampanyaActual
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
            this.components = new System.ComponentModel.Container();
            this.dsEmpezarCampanya1 = new RalmeTec.Datasets.DsEmpezarCampanya();
            this.taCampanya = new RalmeTec.Datasets.DsEmpezarCampanyaTableAdapters.CAMPANYATableAdapter();
            this.taObjetoEnviable = new RalmeTec.Datasets.DsEmpezarCampanyaTableAdapters.OBJETO_ENVIABLETableAdapter();
            this.taRecurso = new RalmeTec.Datasets.DsEmpezarCampanyaTableAdapters.RECURSOTableAdapter();
            this.button1 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.treeViewCampanya = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.dsEmpezarCampanya1)).BeginInit();
            this.SuspendLayout();
            // 
            // dsEmpezarCampanya1
            // 
            this.dsEmpezarCampanya1.DataSetName = "DsEmpezarCampanya";
            this.dsEmpezarCampanya1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // taCampanya
            // 
            this.taCampanya.ClearBeforeFill = true;
            // 
            // taObjetoEnviable
            // 
            this.taObjetoEnviable.ClearBeforeFill = true;
            // 
            // taRecurso
            // 
            this.taRecurso.ClearBeforeFill = true;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button1.Location = new System.Drawing.Point(0, 130);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(66, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Abrir";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // treeViewCampanya
            // 
            this.treeViewCampanya.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewCampanya.Location = new System.Drawing.Point(0, 0);
            this.treeViewCampanya.Name = "treeViewCampanya";
            this.treeViewCampanya.Size = new System.Drawing.Size(307, 470);
            this.treeViewCampanya.TabIndex = 1;
            this.treeViewCampanya.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewCampanya_AfterSelect);
            // 
            // CtrCampanyaActual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewCampanya);
            this.Name = "CtrCampanyaActual";
            this.Size = new System.Drawing.Size(307, 470);
            ((System.ComponentModel.ISupportInitialize)(this.dsEmpezarCampanya1)).EndInit();
            this.ResumeLayout(false);
        }

        private RalmeTec.Datasets.DsEmpezarCampanya dsEmpezarCampanya1;
        private RalmeTec.Datasets.DsEmpezarCampanyaTableAdapters.CAMPANYATableAdapter taCampanya;
        private RalmeTec.Datasets.DsEmpezarCampanyaTableAdapters.OBJETO_ENVIABLETableAdapter taObjetoEnviable;
        private RalmeTec.Datasets.DsEmpezarCampanyaTableAdapters.RECURSOTableAdapter taRecurso;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TreeView treeViewCampanya;
    }
}
