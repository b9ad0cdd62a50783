/*
 * Runs an image-import dialog. The user picks a source file, ticks the target formats loaded from
 * the database's FORMATO_IMAGEN table, and enters a description and a send name. On Aceptar the
 * handler inserts a RECURSO row and then reads back its id. It then inserts an IMAGEN row and
 * converts the file once per ticked format through ConversorImagen, recording each format in
 * ASIGNA_FORMATO_IMAGEN. The caller reads IdRecurso, NombreFicheroAlEnviar and DescripcionFichero
 * after the dialog closes with OK, since they hold defaults until then.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ConversorMultimediaFfmpeg.Imagen;
using System.IO;
using System.Threading;
using RalmeTec.Constantes;
using RalmeTec.Formularios.Utilidad;

namespace RalmeTec.Formularios.AsistenteCampanyas
{
    public class FrmImportarImagen : Form
    {
        #region Clases publicas y privadas 

        /// <summary>
        /// Item type of the format checklist: it pairs the text shown with the conversion options
        /// and the extension used for the output file and the format row.
        /// </summary>
        private class OpcionCheckFormatoImagen
        {
            public string etiqueta;
            public OpcionesConversionImagen opcionesImagen;
            public string extension;

            /// <summary>
            /// Jpg defaults; the Load handler overwrites all three fields on each instance it
            /// creates.
            /// </summary>
            public OpcionCheckFormatoImagen()
            {
                etiqueta = "Imagen jpg";
                opcionesImagen = new OpcionesConversion.Imagen.jpg();
                extension = "Jpg";
            }

            public OpcionCheckFormatoImagen(
                string unaEtiqueta,
                OpcionesConversionImagen unaOpciones,
                string unaExtension )
            {
                etiqueta = unaEtiqueta;
                opcionesImagen = unaOpciones;
                extension = unaExtension;
            }

            /// <summary>
            /// The checklist shows each item by this label, for example "Imagen png".
            /// </summary>
            public override string ToString()
            {
                return etiqueta;
            }
        }

        #endregion

        #region Atributos privados

        /// <summary>
        /// Stays -1 unless an import finishes all steps; the Aceptar handler sets the three result
        /// fields together at the end.
        /// </summary>
        private int idRecursoImportado;
        private string nombreFicheroAlEnviar; 
        private string descripcionFichero;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtBoxNombreAlEnviar;
        private System.Windows.Forms.Label lblNombreAlEnviar;
        private System.Windows.Forms.TextBox txtBoxDescripcion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Label lblFormatosImportacion;
        private System.Windows.Forms.CheckedListBox chkLisFormatosImagen;
        private System.Windows.Forms.Button btnSelFichero;
        private System.Windows.Forms.TextBox txtBoxRutaFichero;
        private System.Windows.Forms.Label lblRutaFichero;
        private RalmeTec.Datasets.DsImportarImagen dsImportarImagen1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        #endregion

        #region Propiedades publicas

        /// <summary>
        /// Holds the new resource id after a successful import, and -1 in every other case.
        /// </summary>
        public int IdRecurso
        {
            get { return idRecursoImportado; }
        }


        public string NombreFicheroAlEnviar
        {
            get { return nombreFicheroAlEnviar; }
        }

        public string DescripcionFichero
        {
            get { return descripcionFichero; }
        }


        #endregion

        #region Constructor

        /// <summary>
        /// The result fields start at -1 and empty strings so that a cancelled or failed dialog
        /// reports no resource.
        /// </summary>
        public FrmImportarImagen()
        {
            InitializeComponent();

            idRecursoImportado = -1;
            nombreFicheroAlEnviar = "";
            descripcionFichero = "";
        }

        #endregion

        #region Eventos del formulario

        /// <summary>
        /// Each FORMATO_IMAGEN row becomes one checklist item, in the order FillByPrioridadFormato
        /// returns them, and every item starts ticked. If an exception occurs, its message is shown
        /// and the items added so far stay in the list.
        /// </summary>
        private void FrmImportarImagen_Load(object sender, EventArgs e)
        {
            OpcionCheckFormatoImagen opcionCheckFormatoImagen   = null;
            
            try
            {
                RalmeTec.Datasets.DsImportarImagenTableAdapters.FORMATO_IMAGENTableAdapter tablaAdaptador =
                    new RalmeTec.Datasets.DsImportarImagenTableAdapters.FORMATO_IMAGENTableAdapter();
                tablaAdaptador.FillByPrioridadFormato(dsImportarImagen1.FORMATO_IMAGEN);

                foreach (Datasets.DsImportarImagen.FORMATO_IMAGENRow itFilaFormato in dsImportarImagen1.FORMATO_IMAGEN)
                {
                    opcionCheckFormatoImagen                    = new OpcionCheckFormatoImagen();
                    opcionCheckFormatoImagen.etiqueta           = "Imagen " + itFilaFormato.extensionImagen;
                    opcionCheckFormatoImagen.extension          = itFilaFormato.extensionImagen;

                    // The match is exact and case-sensitive. A row with "tif" or "PNG" falls to
                    // the default and gets jpg options, but it keeps its own extension for the
                    // label and the output name.
                    switch (itFilaFormato.extensionImagen)
                    {
                        case "gif":
                            opcionCheckFormatoImagen.opcionesImagen = new OpcionesConversion.Imagen.gif();
                            break;
                        case "png":
                            opcionCheckFormatoImagen.opcionesImagen = new OpcionesConversion.Imagen.png();
                            break;
                        case "bmp":
                            opcionCheckFormatoImagen.opcionesImagen = new OpcionesConversion.Imagen.bmp();
                            break;
                        case "jpg":
                        default:
                            opcionCheckFormatoImagen.opcionesImagen = new OpcionesConversion.Imagen.jpg();
                            break;
                    }

                    // The second argument adds the item already checked.
                    chkLisFormatosImagen.Items.Add(opcionCheckFormatoImagen, true);
                }
            }
            catch (Exception excepcion)
            {
                MessageBox.Show(excepcion.Message, "Error al cargar el formulario de importar imagen", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);        
            }
        }


        /// <summary>
        /// Clearing FileName first means a cancelled dialog leaves it empty, so the path box keeps
        /// its previous text; the ShowDialog result itself is not checked.
        /// </summary>
        private void btnSelFichero_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.FileName = "";      //Sin nombre de fichero
                openFileDialog1.ShowDialog();

                if( openFileDialog1.FileName != null && openFileDialog1.FileName.Length >0 )
                {
                    txtBoxRutaFichero.Text = openFileDialog1.FileName;
                }
            }
            catch (Exception excepcion)
            {
                MessageBox.Show(excepcion.Message, "Error al seleccionar un fichero",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);        
            }                     
        }


        /// <summary>
        /// Checks run in order (file exists, at least one format ticked, description, send name),
        /// and the first failure throws before any database work. After that come the resource row,
        /// the id lookup, the image row, then one conversion and one format row per ticked item,
        /// and finally the results and the dialog close.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string nombreFicheroOrigen      = "";
            int totalOperacionesSolicitadas = 1;
            int totalOperacionesRealizadas  = 0;
            FrmBarraProgreso formProgreso   = null;
            string nombreFicheroDestino     = "";
            string nombreFicheroSinExtension = "";
            int numeroFilasAfectadas        = 0; 
            RalmeTec.Datasets.DsImportarImagenTableAdapters.RECURSOTableAdapter 
                adaptadorRecurso            = null;
            RalmeTec.Datasets.DsImportarImagenTableAdapters.ASIGNA_FORMATO_IMAGENTableAdapter
                adaptadorAsignaFormatoImagen   = null;
            RalmeTec.Datasets.DsImportarImagenTableAdapters.IMAGENTableAdapter
                adaptadorImagen             = null;
            RalmeTec.Datasets.DsImportarImagenTableAdapters.QueriesTableAdapter 
                adaptadorConsultas          = null;
            int? idRecursoAInsertar          = -1;

            try
            {
                //Primero verificamos que se hayan introducido los parámetros suficientes para 
                //realizar la operación
                //fichero a importar, descripción fichero, nombre al enviar fichero y formato de importacion
                nombreFicheroOrigen = txtBoxRutaFichero.Text;

                // An empty path box fails this check as well, since File.Exists returns false for
                // it.
                if( !System.IO.File.Exists( nombreFicheroOrigen ) )
                {
                    throw new Exception("No existe el fichero especificado:" + 
                        nombreFicheroOrigen );
                }

                if( chkLisFormatosImagen.CheckedItems.Count <= 0 )
                {
                    throw new Exception(
                        "Debe seleccionar al menos uno de los formatos de imagen para móviles");                
                }

                if( txtBoxDescripcion.Text.Length == 0 )
                {
                    throw new Exception( "Debe introducir una descripción para la imagen" );
                }

                if (txtBoxNombreAlEnviar.Text.Length == 0)
                {
                    throw new Exception("Debe introducir un nombre de archivo al enviar");
                }


                //Antes de empezar a realizar la importación creamos los adaptadores de BD
                adaptadorRecurso = new RalmeTec.Datasets.DsImportarImagenTableAdapters.RECURSOTableAdapter();
                adaptadorAsignaFormatoImagen = new RalmeTec.Datasets.DsImportarImagenTableAdapters.ASIGNA_FORMATO_IMAGENTableAdapter();
                adaptadorConsultas = new RalmeTec.Datasets.DsImportarImagenTableAdapters.QueriesTableAdapter();
                adaptadorImagen = new RalmeTec.Datasets.DsImportarImagenTableAdapters.IMAGENTableAdapter(); 
                

                //Creamos el formulario para mantener informado al usuario de las operaciones en curso
                totalOperacionesSolicitadas = chkLisFormatosImagen.CheckedItems.Count;
                totalOperacionesRealizadas = 0;
                formProgreso = new FrmBarraProgreso();
                formProgreso.TotalOperaciones = totalOperacionesSolicitadas;
                formProgreso.NumeroOperacionActual = 0;
                formProgreso.TituloVentana = "Convirtiendo imagen a formatos de móvil ...";
                formProgreso.EtiquetaEstado = "Convirtiendo...";
                formProgreso.Show();
                formProgreso.Hide();
                formProgreso.Refresh();


                //Antes de empezar a importar el fichero obtenemos la fecha actual
                DateTime fechaActual = DateTime.Now;

                //Ahora tenemos que crear un nombre de fichero para el recurso (relativo al formato de salida)
                nombreFicheroSinExtension = RalmeTec.Constantes.kRutasFicheros.kDirectorioImagenes + "\\" + 
                    Path.GetFileNameWithoutExtension(nombreFicheroOrigen);
                // The base name carries no extension; each format appends its own. For example,
                // C:\fotos\logo.png gives kDirectorioImagenes\logo, which GenerarNombreFichero may
                // alter before ".gif" or ".png" is added per format.
                nombreFicheroSinExtension = Utilidades.GenerarNombreFichero( nombreFicheroSinExtension );


                //Insertamos el nuevo recurso en BD
                numeroFilasAfectadas = adaptadorRecurso.Insert(txtBoxDescripcion.Text, nombreFicheroSinExtension,
                    txtBoxNombreAlEnviar.Text, fechaActual);
                
                // Anything other than exactly one inserted row aborts the import before any file
                // is created.
                if( numeroFilasAfectadas != 1 )
                {
                    throw new Exception("Al intentar insertar un nuevo recurso en BD no se realizó." + 
                        "Número de filas afectadas = " + numeroFilasAfectadas);
                }

                // Insert returns only a row count, so the new id is found by querying with the
                // same four values; a null result aborts the import.
                idRecursoAInsertar = adaptadorConsultas.ObtenerIdRecurso(txtBoxDescripcion.Text,
                    nombreFicheroSinExtension, txtBoxNombreAlEnviar.Text, fechaActual);            
                if (!idRecursoAInsertar.HasValue)
                {
                    throw new Exception("No se pudo recuperar el idRecurso de BD después de haberse insertado");
                }

                //Antes de transformar los formatos insertamos en la tabla de la imagen.
                adaptadorImagen.Insert( idRecursoAInsertar.Value );


                //Ahora aplicamos la transformacion de formato para cada imagen seleccionada en el check list
                foreach (OpcionCheckFormatoImagen itFormatoSeleccionado in
                            chkLisFormatosImagen.CheckedItems)
                {
                    // The output path is the shared base plus this item's extension, for example
                    // the base plus ".png".
                    nombreFicheroDestino = nombreFicheroSinExtension + "." + itFormatoSeleccionado.extension;
                    formProgreso.EtiquetaEstado = string.Format("Convirtiendo {0} a {1}",
                        System.IO.Path.GetFileName(nombreFicheroOrigen), itFormatoSeleccionado.extension);
                    formProgreso.Refresh();

                    //Aplicamos la conversion solicitada de formato de imagen
                    ConversorImagen.ConvertirImagen(nombreFicheroOrigen,
                        nombreFicheroDestino,
                        itFormatoSeleccionado.opcionesImagen);

                    //La asociamos a la imagen
                    adaptadorAsignaFormatoImagen.Insert(
                        idRecursoAInsertar.Value, itFormatoSeleccionado.extension);

                    // The counter advances only after both the conversion and its format row
                    // succeed.
                    totalOperacionesRealizadas++;

                    formProgreso.NumeroOperacionActual = totalOperacionesRealizadas;
                    formProgreso.EtiquetaEstado = string.Format("Convertido {0} a {1}",
                        System.IO.Path.GetFileName(nombreFicheroOrigen), itFormatoSeleccionado.extension);
                    formProgreso.Refresh();
                }

                //Mantenemos el id recurso importado para seleccionarlo en la lista principal luego
                idRecursoImportado = idRecursoAInsertar.Value;
                nombreFicheroAlEnviar = txtBoxNombreAlEnviar.Text;
                descripcionFichero = txtBoxDescripcion.Text;

                // OK tells the caller to read IdRecurso and the other result properties.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception excepcion)
            {
                // A failed import leaves nothing behind: its files and rows go, as the central
                // sync deletes a resource.
                if (idRecursoAInsertar > 0)
                {
                    // Runs only once an id exists: the lifted comparison is false when the id is
                    // still -1 or null. Failures during validation, the resource insert or the id
                    // lookup therefore skip it.
                    Utilidades.BorrarRecursoImportado(nombreFicheroSinExtension, idRecursoAInsertar.Value);
                }
                MessageBox.Show(excepcion.Message, "Error al intentar importar un archivo",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);        
            }
            finally
            {
                // Runs on both success and failure once the progress form exists. The 600 ms sleep
                // blocks the UI thread and holds the last progress state before the form closes.
                if (formProgreso != null)
                {
                    System.Threading.Thread.Sleep(600);
                    formProgreso.Close();
                    formProgreso = null;
                }
            }
        }


        /// <summary>
        /// Sets Cancel so the caller knows no import happened, leaving IdRecurso at -1.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception excepcion)
            {
                MessageBox.Show(excepcion.Message, "Error al dar al botón de Cancelar",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);        
            }        
        }
       
        #endregion

        #region Diseño del formulario

        /// <summary>
        /// Disposes designer components when called from Dispose; the base class handles the form's
        /// own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: description is capped at 150 characters and send name at 30, and the
        /// file filter lists jpg, jpeg, bmp, png and gif with an all-files fallback. The Cancelar
        /// button also returns Cancel through its DialogResult property, and the Load event fills
        /// the format list.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportarImagen));
            this.txtBoxNombreAlEnviar = new System.Windows.Forms.TextBox();
            this.lblNombreAlEnviar = new System.Windows.Forms.Label();
            this.txtBoxDescripcion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.lblFormatosImportacion = new System.Windows.Forms.Label();
            this.chkLisFormatosImagen = new System.Windows.Forms.CheckedListBox();
            this.btnSelFichero = new System.Windows.Forms.Button();
            this.txtBoxRutaFichero = new System.Windows.Forms.TextBox();
            this.lblRutaFichero = new System.Windows.Forms.Label();
            this.dsImportarImagen1 = new RalmeTec.Datasets.DsImportarImagen();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dsImportarImagen1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBoxNombreAlEnviar
            // 
            this.txtBoxNombreAlEnviar.Location = new System.Drawing.Point(12, 253);
            this.txtBoxNombreAlEnviar.MaxLength = 30;
            this.txtBoxNombreAlEnviar.Name = "txtBoxNombreAlEnviar";
            this.txtBoxNombreAlEnviar.Size = new System.Drawing.Size(384, 20);
            this.txtBoxNombreAlEnviar.TabIndex = 28;
            // 
            // lblNombreAlEnviar
            // 
            this.lblNombreAlEnviar.AutoSize = true;
            this.lblNombreAlEnviar.Location = new System.Drawing.Point(12, 237);
            this.lblNombreAlEnviar.Name = "lblNombreAlEnviar";
            this.lblNombreAlEnviar.Size = new System.Drawing.Size(142, 13);
            this.lblNombreAlEnviar.TabIndex = 27;
            this.lblNombreAlEnviar.Text = "Nombre del archivo al enviar";
            // 
            // txtBoxDescripcion
            // 
            this.txtBoxDescripcion.Location = new System.Drawing.Point(12, 204);
            this.txtBoxDescripcion.MaxLength = 150;
            this.txtBoxDescripcion.Name = "txtBoxDescripcion";
            this.txtBoxDescripcion.Size = new System.Drawing.Size(384, 20);
            this.txtBoxDescripcion.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 188);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Descripción";
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(235, 288);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 24;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(100, 288);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 23);
            this.btnAceptar.TabIndex = 23;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // lblFormatosImportacion
            // 
            this.lblFormatosImportacion.AutoSize = true;
            this.lblFormatosImportacion.Location = new System.Drawing.Point(12, 64);
            this.lblFormatosImportacion.Name = "lblFormatosImportacion";
            this.lblFormatosImportacion.Size = new System.Drawing.Size(107, 13);
            this.lblFormatosImportacion.TabIndex = 22;
            this.lblFormatosImportacion.Text = "Formatos importación";
            // 
            // chkLisFormatosImagen
            // 
            this.chkLisFormatosImagen.CheckOnClick = true;
            this.chkLisFormatosImagen.Location = new System.Drawing.Point(12, 82);
            this.chkLisFormatosImagen.Name = "chkLisFormatosImagen";
            this.chkLisFormatosImagen.Size = new System.Drawing.Size(384, 94);
            this.chkLisFormatosImagen.TabIndex = 21;
            // 
            // btnSelFichero
            // 
            this.btnSelFichero.Location = new System.Drawing.Point(365, 27);
            this.btnSelFichero.Name = "btnSelFichero";
            this.btnSelFichero.Size = new System.Drawing.Size(31, 23);
            this.btnSelFichero.TabIndex = 20;
            this.btnSelFichero.Text = "...";
            this.btnSelFichero.UseVisualStyleBackColor = true;
            this.btnSelFichero.Click += new System.EventHandler(this.btnSelFichero_Click);
            // 
            // txtBoxRutaFichero
            // 
            this.txtBoxRutaFichero.Location = new System.Drawing.Point(12, 28);
            this.txtBoxRutaFichero.Name = "txtBoxRutaFichero";
            this.txtBoxRutaFichero.Size = new System.Drawing.Size(343, 20);
            this.txtBoxRutaFichero.TabIndex = 19;
            // 
            // lblRutaFichero
            // 
            this.lblRutaFichero.AutoSize = true;
            this.lblRutaFichero.Location = new System.Drawing.Point(12, 11);
            this.lblRutaFichero.Name = "lblRutaFichero";
            this.lblRutaFichero.Size = new System.Drawing.Size(65, 13);
            this.lblRutaFichero.TabIndex = 18;
            this.lblRutaFichero.Text = "Ruta fichero";
            // 
            // dsImportarImagen1
            // 
            this.dsImportarImagen1.DataSetName = "DsImportarImagen";
            this.dsImportarImagen1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Archivos de imagen (*.jpg,*.jpeg,*.bmp,*.png,*.gif)|*.jpg;*.jpeg;*.bmp;*.png;*.gif|Todos los archivos (*.*)|*.*";
            // 
            // FrmImportarImagen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 322);
            this.Controls.Add(this.txtBoxNombreAlEnviar);
            this.Controls.Add(this.lblNombreAlEnviar);
            this.Controls.Add(this.txtBoxDescripcion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.lblFormatosImportacion);
            this.Controls.Add(this.chkLisFormatosImagen);
            this.Controls.Add(this.btnSelFichero);
            this.Controls.Add(this.txtBoxRutaFichero);
            this.Controls.Add(this.lblRutaFichero);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmImportarImagen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importar Imagen";
            this.Load += new System.EventHandler(this.FrmImportarImagen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsImportarImagen1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
   }
}
