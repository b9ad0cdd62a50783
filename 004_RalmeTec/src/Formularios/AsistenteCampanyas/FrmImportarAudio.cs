/*
 * Dialog that imports an audio file: it lists the audio formats stored in the database, ticks all
 * of them, and on Aceptar converts the chosen file into each ticked format. A resource row and an
 * audio row are inserted first, the new resource id is read back, and then each successful
 * conversion adds a format row for that id while a progress window counts the finished formats.
 * Any failure after the id is known triggers removal of the imported resource, so the dialog
 * closes with OK only when every conversion succeeded. Callers read IdRecurso,
 * NombreFicheroAlEnviar and DescripcionFichero after an OK result.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using RalmeTec.Datasets.DsImportarAudioTableAdapters;
using ConversorMultimediaFfmpeg.Audio;

namespace RalmeTec.Formularios.AsistenteCampanyas
{
    public partial class FrmImportarAudio : Form
    {
        /// <summary>
        /// One entry of the format check list, pairing the text shown with the conversion options
        /// and the file extension used for that format's output file.
        /// </summary>
        private class OpcionCheckFormatoAudio
        {
            public string etiqueta;
            public OpcionesConversionAudio opcionesAudio;
            public string extension;

            /// <summary>
            /// Defaults to mp3; the Load handler overwrites all three fields from each database
            /// row.
            /// </summary>
            public OpcionCheckFormatoAudio()
            {
                etiqueta = "Audio mp3";
                opcionesAudio = new RalmeTec.OpcionesConversion.Audio.mp3();
                extension = "Mp3";
            }
            public OpcionCheckFormatoAudio(string unaEtiqueta, OpcionesConversionAudio unaOpciones, string unaExtension)
            {
                etiqueta = unaEtiqueta;
                opcionesAudio = unaOpciones;
                extension = unaExtension;
            }

            /// <summary>
            /// The check list shows items through ToString, so this label is what the user sees for
            /// each format.
            /// </summary>
            public override string ToString()
            {
                return etiqueta;
            }
        }

        /// <summary>
        /// Stays -1, and the two strings stay empty, unless the import finishes; only then are the
        /// values copied in just before the dialog closes with OK.
        /// </summary>
        private int idRecursoImportado;
        private string nombreFicheroAlEnviar;
        private string descripcionFichero;
        public int IdRecurso { get { return idRecursoImportado; } }
        public string NombreFicheroAlEnviar { get { return nombreFicheroAlEnviar; } }
        public string DescripcionFichero { get { return descripcionFichero; } }

        public FrmImportarAudio()
        {
            InitializeComponent();
            idRecursoImportado = -1;
            nombreFicheroAlEnviar = "";
            descripcionFichero = "";
        }

        private void FrmImportarAudio_Load(object sender, EventArgs e)
        {
            OpcionCheckFormatoAudio elemento = null;
            try
            {
                FORMATO_AUDIOTableAdapter tabla = new FORMATO_AUDIOTableAdapter();
                // Rows arrive in the order this query returns them, and the list keeps that order,
                // which is also the order the formats are converted in.
                tabla.FillByOrdenadoPrioridad(dsImportarAudio1.FORMATO_AUDIO);

                foreach (Datasets.DsImportarAudio.FORMATO_AUDIORow fila in dsImportarAudio1.FORMATO_AUDIO)
                {
                    elemento = new OpcionCheckFormatoAudio();
                    elemento.etiqueta="Audio " + fila.extensionAudio;
                    elemento.extension = fila.extensionAudio;
                    // The match is exact and case-sensitive; for example a row "ogg" keeps the
                    // label "Audio ogg" and extension "ogg" but is converted with the mp3 options
                    // via the default case, producing a file ending in ".ogg".
                    switch (fila.extensionAudio)
                    {
                        case "mp3":
                            elemento.opcionesAudio = new OpcionesConversion.Audio.mp3();
                            break;
                        case "aac":
                            elemento.opcionesAudio = new OpcionesConversion.Audio.aac();
                            break;
                        case "amr":
                            elemento.opcionesAudio = new OpcionesConversion.Audio.amr();
                            break;
                        case "wav":
                            elemento.opcionesAudio = new OpcionesConversion.Audio.wav();
                            break;
                        case "mmf":
                            elemento.opcionesAudio = new OpcionesConversion.Audio.mmf();
                            break;
                        default:
                            elemento.opcionesAudio = new OpcionesConversion.Audio.mp3();
                            break;
                    }
                    // Every format is added already ticked, so the user unticks the ones not
                    // wanted.
                    chkLisFormatosAudio.Items.Add(elemento,true);
                }
            }
            catch (Exception ex)
            {
                // A load failure is only reported; the form stays open with whatever formats were
                // added before the error.
                MessageBox.Show(ex.Message,
                "Error al cargar el formulario de importar audio", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        private void btnSelFichero_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the name first means a cancelled dialog leaves FileName empty, so the
                // text box keeps its previous path.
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

        /// <summary>
        /// Runs the whole import in the order the database needs: resource row, id lookup, audio
        /// row, then one conversion plus one format row per ticked format, each step throwing on
        /// failure.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string ruta = "";
            int totalOperaciones = 1, numOperacion = 0;
            Formularios.Utilidad.FrmBarraProgreso frmProgress = null;
            string rutaSinExtensionSalida = "";
            string rutaSinExtension = "";
            int nFilas = 0;
            RECURSOTableAdapter daRecurso = null;
            ASIGNA_FORMATO_AUDIOTableAdapter daFormatos = null;
            AUDIOTableAdapter daAudio = null;
            QueriesTableAdapter dsQueries = null;
            // Starts at -1 so the catch block removes a resource only once a real id has been read
            // back; a null from the lookup also skips removal.
            int? idRecurso = -1;
            try
            {
                ruta = txtBoxRutaFichero.Text;
                if (!File.Exists(ruta))
                {
                    throw new Exception("No existe el fichero especificado:" + ruta);
                }

                // All four checks run before any database or file work, so a validation failure
                // leaves nothing to remove.
                if (chkLisFormatosAudio.CheckedItems.Count <= 0)
                {
                    throw new Exception("Debe seleccionar al menos uno de los formatos de audio para móviles");
                }

                if (txtBoxDescripcion.Text.Length == 0)
                {
                    throw new Exception("Debe introducir una descripción para el audio");
                }

                if (txtBoxNombreAlEnviar.Text.Length == 0)
                {
                    throw new Exception("Debe introducir un nombre de archivo al enviar");
                }

                daRecurso = new RECURSOTableAdapter();
                daFormatos = new ASIGNA_FORMATO_AUDIOTableAdapter();
                dsQueries = new QueriesTableAdapter();
                daAudio = new AUDIOTableAdapter();
                // One operation per ticked format; for example three ticked formats drive the
                // progress counter through 1/3, 2/3 and 3/3.
                totalOperaciones = chkLisFormatosAudio.CheckedItems.Count;
                numOperacion = 0;

                frmProgress = new Formularios.Utilidad.FrmBarraProgreso();
                frmProgress.TotalOperaciones = totalOperaciones;
                frmProgress.NumeroOperacionActual = 0;
                frmProgress.TituloVentana = "Convirtiendo audio a formatos de móvil ...";
                frmProgress.EtiquetaEstado = "Convirtiendo...";
                frmProgress.Show();
                frmProgress.Hide();
                frmProgress.Refresh();
                

                // The timestamp is taken once and passed to both the insert and the id lookup,
                // because the lookup finds the new row by matching all four inserted values.
                DateTime fechaHoraSubido = System.DateTime.Now;
                // For example "C:\musica\tono.wav" gives the audio directory plus "\tono", which
                // is then passed through GenerarNombreFichero; each format later appends its own
                // extension to that result.
                rutaSinExtension = Constantes.kRutasFicheros.kDirectorioAudios + "\\" + Path.GetFileNameWithoutExtension(ruta);
                rutaSinExtension = Utilidades.GenerarNombreFichero(rutaSinExtension);
                // The insert must affect exactly one row; anything else aborts before an id is
                // requested.
                nFilas = daRecurso.Insert(txtBoxDescripcion.Text, rutaSinExtension, txtBoxNombreAlEnviar.Text, fechaHoraSubido);
                if (nFilas != 1)
                {
                    throw new Exception("Al intentar insertar un nuevo recurso en BD no se realizó." +
                        "Número de filas afectadas = " + nFilas);
                }

                idRecurso = dsQueries.ObtenerIdRecurso(txtBoxDescripcion.Text, rutaSinExtension,
                                    txtBoxNombreAlEnviar.Text, fechaHoraSubido);
                if (!idRecurso.HasValue)
                {
                    throw new Exception("No se pudo recuperar el idRecurso de BD después de haberse insertado");
                }

                // The audio row only needs the resource id; its affected-row count is stored but
                // not checked.
                nFilas = daAudio.Insert(idRecurso.Value);

                foreach (OpcionCheckFormatoAudio elemento in chkLisFormatosAudio.CheckedItems)
                {

                    // Output path is the shared base plus the row's extension, e.g. base + ".mp3",
                    // so all formats of one import sit side by side under the same name.
                    rutaSinExtensionSalida = rutaSinExtension + "." + elemento.extension;
                    frmProgress.EtiquetaEstado = string.Format("Convirtiendo {0} a {1}",
                                                Path.GetFileName(ruta), elemento.extension);
                    frmProgress.Refresh();
                    // A non-zero result from the converter counts as failure and throws, which
                    // sends control to the cleanup in the catch block.
                    if (ConversorAudio.ConvertirAudio(ruta, rutaSinExtensionSalida, elemento.opcionesAudio) != 0)
                    {
                        throw new Exception("No se pudo convertir el audio a " + elemento.extension);
                    }
                    // The format row is inserted only after its conversion succeeded, so each
                    // format row has a converted file behind it.
                    nFilas = daFormatos.Insert(idRecurso.Value, elemento.extension);
                    numOperacion++;
                    frmProgress.NumeroOperacionActual = numOperacion;
                    frmProgress.EtiquetaEstado = string.Format("Convertido {0} a {1}",
                                                Path.GetFileName(ruta), elemento.extension);
                    frmProgress.Refresh();
                }
                // Reached only when every ticked format converted; the public properties are
                // filled here and the OK result tells the caller to read them.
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
                    // Uses the same base path and id created above, so removal can find every
                    // output file and row made so far.
                    Utilidades.BorrarRecursoImportado(rutaSinExtension, idRecurso.Value);
                }
                MessageBox.Show(ex.Message,
                "Error al intentar importar un archivo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (frmProgress != null)
                {
                    // Leaves the progress window visible for 600 ms before closing, on success and
                    // on failure alike.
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
                // Closing with Cancel leaves IdRecurso at -1 and both strings empty, since nothing
                // was imported.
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
