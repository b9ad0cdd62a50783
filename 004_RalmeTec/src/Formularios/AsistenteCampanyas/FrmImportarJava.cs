/*
 * Dialog that imports a Java archive into the gallery: the user picks a file, a MIDP profile, a
 * description and the name to send it under. On Load, the dataset's profile table is filled, which
 * feeds the combo box through its data binding. Aceptar copies the file into the Java applications
 * folder, inserts a RECURSO row, reads back its id by matching the same four values, and then
 * inserts an APLICACION_JAVA row with that id and the chosen profile. Only after that full path
 * succeeds are the id, send name and description exposed through the read-only properties and the
 * dialog closed with OK.
 */
using System;
using System.Windows.Forms;

namespace RalmeTec.Formularios.AsistenteCampanyas
{
    public partial class FrmImportarJava : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtBoxNombreAlEnviar;
        private System.Windows.Forms.Label lblNombreAlEnviar;
        private System.Windows.Forms.TextBox txtBoxDescripcion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnSelFichero;
        private System.Windows.Forms.TextBox txtBoxRutaFichero;
        private System.Windows.Forms.Label lblRutaFichero;
        private System.Windows.Forms.Label lblPerfilMidp;
        private System.Windows.Forms.ComboBox cmbBoxPerfilMidp;
        private RalmeTec.Datasets.DsImportarJava dsImportarJava1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportarJava));
            this.txtBoxNombreAlEnviar = new System.Windows.Forms.TextBox();
            this.lblNombreAlEnviar = new System.Windows.Forms.Label();
            this.txtBoxDescripcion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnSelFichero = new System.Windows.Forms.Button();
            this.txtBoxRutaFichero = new System.Windows.Forms.TextBox();
            this.lblRutaFichero = new System.Windows.Forms.Label();
            this.lblPerfilMidp = new System.Windows.Forms.Label();
            this.cmbBoxPerfilMidp = new System.Windows.Forms.ComboBox();
            this.dsImportarJava1 = new RalmeTec.Datasets.DsImportarJava();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dsImportarJava1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBoxNombreAlEnviar
            // 
            this.txtBoxNombreAlEnviar.Location = new System.Drawing.Point(11, 163);
            this.txtBoxNombreAlEnviar.MaxLength = 30;
            this.txtBoxNombreAlEnviar.Name = "txtBoxNombreAlEnviar";
            this.txtBoxNombreAlEnviar.Size = new System.Drawing.Size(384, 20);
            this.txtBoxNombreAlEnviar.TabIndex = 37;
            // 
            // lblNombreAlEnviar
            // 
            this.lblNombreAlEnviar.AutoSize = true;
            this.lblNombreAlEnviar.Location = new System.Drawing.Point(11, 147);
            this.lblNombreAlEnviar.Name = "lblNombreAlEnviar";
            this.lblNombreAlEnviar.Size = new System.Drawing.Size(142, 13);
            this.lblNombreAlEnviar.TabIndex = 36;
            this.lblNombreAlEnviar.Text = "Nombre del archivo al enviar";
            // 
            // txtBoxDescripcion
            // 
            this.txtBoxDescripcion.Location = new System.Drawing.Point(11, 114);
            this.txtBoxDescripcion.MaxLength = 150;
            this.txtBoxDescripcion.Name = "txtBoxDescripcion";
            this.txtBoxDescripcion.Size = new System.Drawing.Size(384, 20);
            this.txtBoxDescripcion.TabIndex = 35;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 34;
            this.label1.Text = "Descripción";
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(234, 198);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 33;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(99, 198);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 23);
            this.btnAceptar.TabIndex = 32;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnSelFichero
            // 
            this.btnSelFichero.Location = new System.Drawing.Point(364, 22);
            this.btnSelFichero.Name = "btnSelFichero";
            this.btnSelFichero.Size = new System.Drawing.Size(31, 23);
            this.btnSelFichero.TabIndex = 31;
            this.btnSelFichero.Text = "...";
            this.btnSelFichero.UseVisualStyleBackColor = true;
            this.btnSelFichero.Click += new System.EventHandler(this.btnSelFichero_Click);
            // 
            // txtBoxRutaFichero
            // 
            this.txtBoxRutaFichero.Location = new System.Drawing.Point(11, 23);
            this.txtBoxRutaFichero.Name = "txtBoxRutaFichero";
            this.txtBoxRutaFichero.Size = new System.Drawing.Size(343, 20);
            this.txtBoxRutaFichero.TabIndex = 30;
            // 
            // lblRutaFichero
            // 
            this.lblRutaFichero.AutoSize = true;
            this.lblRutaFichero.Location = new System.Drawing.Point(11, 6);
            this.lblRutaFichero.Name = "lblRutaFichero";
            this.lblRutaFichero.Size = new System.Drawing.Size(65, 13);
            this.lblRutaFichero.TabIndex = 29;
            this.lblRutaFichero.Text = "Ruta fichero";
            // 
            // lblPerfilMidp
            // 
            this.lblPerfilMidp.AutoSize = true;
            this.lblPerfilMidp.Location = new System.Drawing.Point(66, 63);
            this.lblPerfilMidp.Name = "lblPerfilMidp";
            this.lblPerfilMidp.Size = new System.Drawing.Size(60, 13);
            this.lblPerfilMidp.TabIndex = 43;
            this.lblPerfilMidp.Text = "Perfil MIDP";
            // 
            // cmbBoxPerfilMidp
            // 
            this.cmbBoxPerfilMidp.DataSource = this.dsImportarJava1.PERFIL_MIDP;
            this.cmbBoxPerfilMidp.DisplayMember = "nombrePerfil";
            this.cmbBoxPerfilMidp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxPerfilMidp.FormattingEnabled = true;
            this.cmbBoxPerfilMidp.Location = new System.Drawing.Point(132, 60);
            this.cmbBoxPerfilMidp.Name = "cmbBoxPerfilMidp";
            this.cmbBoxPerfilMidp.Size = new System.Drawing.Size(197, 21);
            this.cmbBoxPerfilMidp.TabIndex = 42;
            this.cmbBoxPerfilMidp.ValueMember = "nombrePerfil";
            // 
            // dsImportarJava1
            // 
            this.dsImportarJava1.DataSetName = "DsImportarJava";
            this.dsImportarJava1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Archivos java (*.jar)|*.jar|Todos los archivos (*.*)|*.*";
            // 
            // FrmImportarJava
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 235);
            this.Controls.Add(this.lblPerfilMidp);
            this.Controls.Add(this.cmbBoxPerfilMidp);
            this.Controls.Add(this.txtBoxNombreAlEnviar);
            this.Controls.Add(this.lblNombreAlEnviar);
            this.Controls.Add(this.txtBoxDescripcion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnSelFichero);
            this.Controls.Add(this.txtBoxRutaFichero);
            this.Controls.Add(this.lblRutaFichero);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmImportarJava";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importar Aplicación Java";
            this.Load += new System.EventHandler(this.FrmImportarJava_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsImportarJava1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Stays -1 until Aceptar completes, then holds the id read back from the database; callers
        /// should read it only after an OK result.
        /// </summary>
        private int idRecursoImportado;
        public int IdRecurso
        {
            get { return idRecursoImportado; }
        }

        private string nombreFicheroAlEnviar;
        public string NombreFicheroAlEnviar
        {
            get { return nombreFicheroAlEnviar; }
        }

        private string descripcionFichero;
        public string DescripcionFichero
        {
            get { return descripcionFichero; }
        }

        public FrmImportarJava()
        {
            InitializeComponent();
            // These defaults are replaced only at the end of a successful Aceptar, so a cancelled
            // or failed dialog still reports -1 and empty strings.
            this.idRecursoImportado = -1;
            this.nombreFicheroAlEnviar = "";
            this.descripcionFichero = "";
        }
        
        
        private void btnSelFichero_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing FileName first makes a cancelled dialog leave it empty, so the length
                // check below keeps the previous path in the text box instead of overwriting it.
                openFileDialog1.FileName = "";
                openFileDialog1.ShowDialog();
                if (openFileDialog1.FileName != null && openFileDialog1.FileName.Length > 0)
                {
                    this.txtBoxRutaFichero.Text = openFileDialog1.FileName;
                }
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, "Error al seleccionar un fichero", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            //Variables
            string auxRutaFichero = "";
            string rutaRecursoEnBD = "";
            int filasAfectadasInsertRecurso = 0;
            RalmeTec.Datasets.DsImportarJavaTableAdapters.RECURSOTableAdapter taRecurso = null;
            RalmeTec.Datasets.DsImportarJavaTableAdapters.APLICACION_JAVATableAdapter taAplicJava = null;
            RalmeTec.Datasets.DsImportarJavaTableAdapters.QueriesTableAdapter taQueries = null;
            // idRecurso starts at -1 and ficheroCopiado at false so the catch block can tell how
            // far the import got. It deletes the copy only after the copy succeeded, and the
            // resource row only after a positive id was read back.
            int? idRecurso = -1;
            bool ficheroCopiado = false;
            
            try
            {
                taRecurso = new Datasets.DsImportarJavaTableAdapters.RECURSOTableAdapter();
                taQueries = new Datasets.DsImportarJavaTableAdapters.QueriesTableAdapter();
                taAplicJava = new Datasets.DsImportarJavaTableAdapters.APLICACION_JAVATableAdapter();
            

                //Comprobaciones previas
                if (txtBoxDescripcion.Text.Length == 0)
                    throw new Exception("Debe introducir una descripción para la aplicación java");

                // Both checks run before anything is copied or inserted, so failing here needs no
                // cleanup: the catch sees ficheroCopiado false and idRecurso -1.
                if (txtBoxNombreAlEnviar.Text.Length == 0)
                    throw new Exception("Debe introducir un nombre de archivo al enviar");

                //Creamos los nombres
                auxRutaFichero = this.txtBoxRutaFichero.Text;
                // An empty path text box also fails here, because File.Exists returns false for an
                // empty string.
                if (System.IO.File.Exists(auxRutaFichero) == false)
                    throw new Exception("No existe el fichero especificado:" + auxRutaFichero);
                // For C:\descargas\juego.zip the candidate is
                // kDirectorioAplicacionesJava\juego.jar. GenerarNombreFichero receives that full
                // path, and ".jar" is appended to whatever it returns, so the stored path ends in
                // .jar whatever the source extension was.
                rutaRecursoEnBD = Constantes.kRutasFicheros.kDirectorioAplicacionesJava + "\\" + System.IO.Path.GetFileNameWithoutExtension(auxRutaFichero) + ".jar";
                rutaRecursoEnBD = Utilidades.GenerarNombreFichero(rutaRecursoEnBD) + ".jar";

                //Copiamos el fichero en su sitio
                System.IO.File.Copy(auxRutaFichero, rutaRecursoEnBD);
                // Set right after the copy, so any later failure, including in either insert,
                // deletes the copied file.
                ficheroCopiado = true;

                //Hacemos el INSERT en la base de datos
                DateTime fechaYHoraInsert = System.DateTime.Now;

                // The timestamp is captured once and passed to both the insert and the id lookup,
                // so the lookup can match the row just written on all four values.
                filasAfectadasInsertRecurso = taRecurso.Insert(this.txtBoxDescripcion.Text,
                    rutaRecursoEnBD, this.txtBoxNombreAlEnviar.Text, fechaYHoraInsert);
                // Exactly one affected row counts as success; zero, or more than one, throws and
                // runs the cleanup in catch.
                if (filasAfectadasInsertRecurso != 1)
                    throw new Exception("Al intentar insertar un nuevo recurso en BD no se realizó. Número de filas afectadas = " + filasAfectadasInsertRecurso);

                //Recuperamos el idRecurso
                idRecurso = taQueries.ObtenerIdRecurso(this.txtBoxDescripcion.Text,
                    rutaRecursoEnBD, this.txtBoxNombreAlEnviar.Text, fechaYHoraInsert);
                if (idRecurso == null || idRecurso.HasValue == false)
                    throw new Exception("No se pudo recuperar el idRecurso de BD después de haberse insertado");

                // SelectedValue is the nombrePerfil string because ValueMember is nombrePerfil;
                // Load selects the first profile when any rows were loaded.
                taAplicJava.Insert(idRecurso.Value, (string)this.cmbBoxPerfilMidp.SelectedValue);

                //Guardamos el idRecurso importado;
                this.idRecursoImportado = idRecurso.Value;

                //Guardamos el nombre con el que se enviará y la descripción del recurso
                this.nombreFicheroAlEnviar = this.txtBoxNombreAlEnviar.Text;
                this.descripcionFichero = this.txtBoxDescripcion.Text;

                //Dar result = ok
                this.DialogResult = DialogResult.OK;

                // DialogResult is set before Close so that ShowDialog returns OK, and the
                // properties were filled before that so the caller finds them set.
                this.Close();
            }
            catch (Exception ex)
            {
                // A failed import leaves nothing behind: the copied file and the rows go, as the
                // central sync deletes a Java resource.
                if (ficheroCopiado)
                    System.IO.File.Delete(rutaRecursoEnBD);
                // The lifted comparison is false both for null and for the initial -1, so the
                // resource row is removed through the central-update adapter only after an id was
                // read back.
                if (idRecurso > 0)
                    new Datasets.DsActualizacionDesdeCentralTableAdapters.QueriesTableAdapter().BorrarRecurso(idRecurso.Value);
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error al intentar crear el archivo de texto", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, "Error al dar al botón de Cancelar", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FrmImportarJava_Load(object sender, EventArgs e)
        {
            try
            {
                RalmeTec.Datasets.DsImportarJavaTableAdapters.PERFIL_MIDPTableAdapter taPerfilesMidp = 
                    new Datasets.DsImportarJavaTableAdapters.PERFIL_MIDPTableAdapter();

                // Fill loads the profiles into the table that InitializeComponent set as the combo
                // box's DataSource, so the list updates without further code.
                taPerfilesMidp.Fill(this.dsImportarJava1.PERFIL_MIDP);
                // Mono's ComboBox does not select the first profile by itself once the rows arrive.
                if (this.cmbBoxPerfilMidp.Items.Count > 0)
                    this.cmbBoxPerfilMidp.SelectedIndex = 0;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error al cargar el formulario de importar aplicación Java",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


    }


}
