using System;
using System.IO;
using System.Windows.Forms;
using RalmeTec.Datasets.DsImportarTextoTableAdapters;

namespace RalmeTec.Formularios.AsistenteCampanyas
{
    /// <summary>
    /// Guarda en la galería un texto escrito por el usuario o leído de un fichero.
    /// </summary>
    public partial class FrmImportarTexto : Form
    {
        private const string kExtensionTexto = "txt";

        private int idRecursoImportado;
        private string nombreFicheroAlEnviar;
        private string descripcionFichero;
        public int IdRecurso { get { return idRecursoImportado; } }
        public string NombreFicheroAlEnviar { get { return nombreFicheroAlEnviar; } }
        public string DescripcionFichero { get { return descripcionFichero; } }

        public FrmImportarTexto()
        {
            InitializeComponent();
            // -1 and empty strings mean nothing was imported, which is what callers read after
            // Cancel.
            idRecursoImportado = -1;
            nombreFicheroAlEnviar = "";
            descripcionFichero = "";
        }

        private void btnSelFichero_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the name first makes a cancelled dialog leave it empty, so the text box
                // keeps its contents.
                openFileDialog1.FileName = "";
                openFileDialog1.ShowDialog();
                if (openFileDialog1.FileName != null && openFileDialog1.FileName.Length > 0)
                {
                    txtBoxTexto.Text = File.ReadAllText(openFileDialog1.FileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                "Error al seleccionar un fichero", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            RECURSOTableAdapter daRecurso = new RECURSOTableAdapter();
            QueriesTableAdapter dsQueries = new QueriesTableAdapter();
            int? idRecurso = -1;
            try
            {
                if (txtBoxTexto.Text.Length == 0)
                {
                    throw new Exception("Debe escribir el texto o seleccionar un fichero de texto");
                }

                if (txtBoxDescripcion.Text.Length == 0)
                {
                    throw new Exception("Debe introducir una descripción para el texto");
                }

                if (txtBoxNombreAlEnviar.Text.Length == 0)
                {
                    throw new Exception("Debe introducir un nombre de archivo al enviar");
                }

                // Como en el resto de la galería, la ruta se guarda sin la extensión.
                DateTime fechaHoraSubido = System.DateTime.Now;
                string rutaSinExtension = Utilidades.GenerarNombreFichero(Constantes.kRutasFicheros.kDirectorioTextos + "\\texto");
                // The file is written with the extension while the row stores only the base path,
                // so anything reading it must append kExtensionTexto.
                File.WriteAllText(rutaSinExtension + "." + kExtensionTexto, txtBoxTexto.Text);

                if (daRecurso.Insert(txtBoxDescripcion.Text, rutaSinExtension, txtBoxNombreAlEnviar.Text, fechaHoraSubido) != 1)
                {
                    throw new Exception("Al intentar insertar un nuevo recurso en BD no se realizó.");
                }

                // The new id is found by querying back the four values just inserted, so
                // fechaHoraSubido is read once and passed to both calls; a second DateTime.Now
                // would not match the row.
                idRecurso = dsQueries.ObtenerIdRecurso(txtBoxDescripcion.Text, rutaSinExtension,
                                    txtBoxNombreAlEnviar.Text, fechaHoraSubido);
                if (!idRecurso.HasValue)
                {
                    throw new Exception("No se pudo recuperar el idRecurso de BD después de haberse insertado");
                }

                new TEXTOTableAdapter().Insert(idRecurso.Value, kExtensionTexto);

                // Results are set only after both inserts succeed; on any error they keep their
                // constructor values and the dialog stays open.
                idRecursoImportado = idRecurso.Value;
                nombreFicheroAlEnviar = txtBoxNombreAlEnviar.Text;
                descripcionFichero = txtBoxDescripcion.Text;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                "Error al intentar crear el archivo de texto", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
