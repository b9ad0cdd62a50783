using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using RalmeTec.Datasets.DsImportarVideoTableAdapters;
using ConversorMultimediaFfmpeg.Video;

namespace RalmeTec.Formularios.AsistenteCampanyas
{
    public partial class FrmImportarVideo : Form
    {
        private class OpcionCheckFormatoVideo
        {
            public string etiqueta;
            public OpcionesConversionVideo opcionesVideo;
            public string extension;

            /// <summary>
            /// Defaults to 3gp; FrmImportarVideo_Load overwrites all three fields from each
            /// FORMATO_VIDEO row.
            /// </summary>
            public OpcionCheckFormatoVideo()
            {
                etiqueta = "Vídeo 3gp";
                opcionesVideo = new RalmeTec.OpcionesConversion.Video._3gp();
                extension = "3gp";
            }

            /// <summary>
            /// The CheckedListBox shows an item by its ToString, so this is the visible label.
            /// </summary>
            public override string ToString()
            {
                return etiqueta;
            }
        }

        private int idRecursoImportado;
        private string nombreFicheroAlEnviar;
        private string descripcionFichero;
        public int IdRecurso { get { return idRecursoImportado; } }
        public string NombreFicheroAlEnviar { get { return nombreFicheroAlEnviar; } }
        public string DescripcionFichero { get { return descripcionFichero; } }

        public FrmImportarVideo()
        {
            InitializeComponent();
            idRecursoImportado = -1;
            nombreFicheroAlEnviar = "";
            descripcionFichero = "";
        }

        private void FrmImportarVideo_Load(object sender, EventArgs e)
        {
            OpcionCheckFormatoVideo elemento = null;
            try
            {
                FORMATO_VIDEOTableAdapter tabla = new FORMATO_VIDEOTableAdapter();
                // Rows come in priority order, which becomes the list order and the conversion
                // order; every format starts checked.
                tabla.FillByOrdenadoPrioridad(dsImportarVideo1.FORMATO_VIDEO);

                foreach (Datasets.DsImportarVideo.FORMATO_VIDEORow fila in dsImportarVideo1.FORMATO_VIDEO)
                {
                    elemento = new OpcionCheckFormatoVideo();
                    elemento.etiqueta="Vídeo " + fila.extensionVideo;
                    elemento.extension = fila.extensionVideo;
                    // Only "mp4" gets its own conversion options; every other extension is
                    // converted with the 3gp options while its output file still takes the row's
                    // extension.
                    switch (fila.extensionVideo)
                    {
                        case "mp4":
                            elemento.opcionesVideo = new OpcionesConversion.Video.mp4();
                            break;
                        default:
                            elemento.opcionesVideo = new OpcionesConversion.Video._3gp();
                            break;
                    }
                    chkLisFormatosVideo.Items.Add(elemento,true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                "Error al cargar el formulario de importar vídeo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        private void btnSelFichero_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.FileName = "";
                openFileDialog1.ShowDialog();
                if (openFileDialog1.FileName != null && openFileDialog1.FileName.Length > 0)
                {
                    txtBoxRutaFichero.Text = openFileDialog1.FileName;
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
            string ruta = "";
            int totalOperaciones = 1, numOperacion = 0;
            Formularios.Utilidad.FrmBarraProgreso frmProgress = null;
            string rutaSinExtensionSalida = "";
            string rutaSinExtension = "";
            int nFilas = 0;
            RECURSOTableAdapter daRecurso = null;
            ASIGNA_FORMATO_VIDEOTableAdapter daFormatos = null;
            VIDEOTableAdapter daVideo = null;
            QueriesTableAdapter dsQueries = null;
            // Starts at -1 so the catch only cleans up once a row id exists; a null from
            // ObtenerIdRecurso also fails the > 0 test.
            int? idRecurso = -1;
            try
            {
                ruta = txtBoxRutaFichero.Text;
                // File.Exists is false for an empty or invalid path too, so this also covers an
                // unset text box.
                if (!File.Exists(ruta))
                {
                    throw new Exception("No existe el fichero especificado:" + ruta);
                }

                if (chkLisFormatosVideo.CheckedItems.Count <= 0)
                {
                    throw new Exception("Debe seleccionar al menos uno de los formatos de vídeo para móviles");
                }

                if (txtBoxDescripcion.Text.Length == 0)
                {
                    throw new Exception("Debe introducir una descripción para el vídeo");
                }

                if (txtBoxNombreAlEnviar.Text.Length == 0)
                {
                    throw new Exception("Debe introducir un nombre de archivo al enviar");
                }

                daRecurso = new RECURSOTableAdapter();
                daFormatos = new ASIGNA_FORMATO_VIDEOTableAdapter();
                dsQueries = new QueriesTableAdapter();
                daVideo = new VIDEOTableAdapter();
                // One progress step per checked format; numOperacion reaches this count only when
                // every conversion succeeded.
                totalOperaciones = chkLisFormatosVideo.CheckedItems.Count;
                numOperacion = 0;

                frmProgress = new Formularios.Utilidad.FrmBarraProgreso();
                frmProgress.TotalOperaciones = totalOperaciones;
                frmProgress.NumeroOperacionActual = 0;
                frmProgress.TituloVentana = "Convirtiendo vídeo a formatos de móvil ...";
                frmProgress.EtiquetaEstado = "Convirtiendo...";
                frmProgress.Show();
                frmProgress.Hide();
                frmProgress.Refresh();
                

                DateTime fechaHoraSubido = System.DateTime.Now;
                // The stored base path uses the source file's name without extension inside the
                // videos directory.
                rutaSinExtension = Constantes.kRutasFicheros.kDirectorioVideos + "\\" + Path.GetFileNameWithoutExtension(ruta);
                rutaSinExtension = Utilidades.GenerarNombreFichero(rutaSinExtension);
                nFilas = daRecurso.Insert(txtBoxDescripcion.Text, rutaSinExtension, txtBoxNombreAlEnviar.Text, fechaHoraSubido);
                if (nFilas != 1)
                {
                    throw new Exception("Al intentar insertar un nuevo recurso en BD no se realizó." +
                        "Número de filas afectadas = " + nFilas);
                }

                // The id is found by querying back the four values just inserted, so the same
                // fechaHoraSubido must go to both calls.
                idRecurso = dsQueries.ObtenerIdRecurso(txtBoxDescripcion.Text, rutaSinExtension,
                                    txtBoxNombreAlEnviar.Text, fechaHoraSubido);
                if (!idRecurso.HasValue)
                {
                    throw new Exception("No se pudo recuperar el idRecurso de BD después de haberse insertado");
                }

                nFilas = daVideo.Insert(idRecurso.Value);

                foreach (OpcionCheckFormatoVideo elemento in chkLisFormatosVideo.CheckedItems)
                {

                    // Each format writes next to the same base, e.g. base "...\clip" gives
                    // "...\clip.3gp" and "...\clip.mp4".
                    rutaSinExtensionSalida = rutaSinExtension + "." + elemento.extension;
                    frmProgress.EtiquetaEstado = string.Format("Convirtiendo {0} a {1}",
                                                Path.GetFileName(ruta), elemento.extension);
                    frmProgress.Refresh();
                    // A non-zero result aborts the whole import, including formats already
                    // converted, and the catch passes the resource to BorrarRecursoImportado.
                    if (ConversorVideo.ConvertirVideo(ruta, rutaSinExtensionSalida, elemento.opcionesVideo) != 0)
                    {
                        throw new Exception("No se pudo convertir el vídeo a " + elemento.extension);
                    }
                    // A format row is added only after its conversion returned 0.
                    nFilas = daFormatos.Insert(idRecurso.Value, elemento.extension);
                    numOperacion++;
                    frmProgress.NumeroOperacionActual = numOperacion;
                    frmProgress.EtiquetaEstado = string.Format("Convertido {0} a {1}",
                                                Path.GetFileName(ruta), elemento.extension);
                    frmProgress.Refresh();
                }
                // Results are set only after every format converted; otherwise they keep -1 and
                // empty strings.
                idRecursoImportado = idRecurso.Value;
                nombreFicheroAlEnviar = txtBoxNombreAlEnviar.Text;
                descripcionFichero = txtBoxDescripcion.Text;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // A failed import leaves nothing behind: its files and rows go, as the central
                // sync deletes a resource.
                if (idRecurso > 0)
                {
                    Utilidades.BorrarRecursoImportado(rutaSinExtension, idRecurso.Value);
                }
                MessageBox.Show(ex.Message,
                "Error al intentar importar un archivo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (frmProgress != null)
                {
                    // Keeps the last progress state on screen for 600 ms; this blocks the UI
                    // thread and runs on both success and failure.
                    Thread.Sleep(600);
                    frmProgress.Close();
                    frmProgress = null;
                }
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                "Error al dar al botón de Cancelar", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


    }
}
