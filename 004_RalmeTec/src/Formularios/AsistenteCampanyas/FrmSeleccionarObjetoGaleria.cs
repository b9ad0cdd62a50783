using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalmeTec.Datasets;
using RalmeTec.Datasets.DsSeleccionarObjetoGaleriaTableAdapters;
using RalmeTec.Constantes.KEtiquetas;
using System.Diagnostics;
using System.IO;

namespace RalmeTec.Formularios.AsistenteCampanyas
{
    public partial class FrmSeleccionarObjetoGaleria : Form
    {
        private EObjetoMuestraGaleria tipoObjetoMuestra;//tipo de objeto que se espera seleccionar en este formulario,por defecto, o si es un tipo que no está implementado,se mostrarán todos.
        private int idRecursoImportado;//el id del recurso devuelto (útil sólo si se ha devuelto OK)
        private string nombreFicheroAlEnviar;//el nombre de fichero al enviar del recurso (útil salo si se devuelve OK y lo que quiere enviar el usuario es el fichero original)
        private string descripcionFichero;//la descripción del fichero (útil sólo si se devuelve OK para poder usarlo en el nombre a enviar).
        private DsSeleccionarObjetoGaleria.TODOS_RECURSOSDataTable dtTodosRecursos;//datatable de la consulta que muestra todos los ficheros.

        /// <summary>
        /// CONSTRUCTOR de la clase
        /// </summary>
        public FrmSeleccionarObjetoGaleria()
        {
            InitializeComponent();
            dtTodosRecursos = null;
            // Setting the property, not the field, loads the list at once with every resource
            // type, even before the form is shown.
            TipoObjetoMuestra = EObjetoMuestraGaleria.Todos;
            // The type combo is hidden by default. Callers that want the user to switch types must
            // set this property to true.
            MostrarComboTipoObjeto = false;
        }

        #region ----------------------PROPIEDADES ------------------------------------------
        #region TipoObjetoMuestra
        /// <summary>
        /// Obtiene o establece el tipo de elementos que se muestran en esta ventana
        /// </summary>
        public EObjetoMuestraGaleria TipoObjetoMuestra
        {
            get { return tipoObjetoMuestra; }
            set
            {
                // The field is stored before the list is rebuilt. If loading fails, the type is
                // still changed even though the list may show the old content.
                tipoObjetoMuestra = value;
                // Errors are shown here rather than thrown, so a caller that sets the type never
                // sees an exception.
                try
                {
                    //actualizo la lista de elementos mostrados
                    ActualizaListaQueSeMuestra(tipoObjetoMuestra);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error al cambiar el tipo de objeto seleccionable de la galería",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region IdRecurso
        /// <summary>
        /// Obtiene el id del recurso que se ha devuelto desde este formulario.
        /// Sólo tiene sentido si ha devuelto OK.
        /// </summary>
        public int IdRecurso
        {
            get { return idRecursoImportado; }
        }
        #endregion

        #region NombreFicheroAlEnviar
        /// <summary>
        /// Obtiene el nombre del fichero al enviar del recurso seleccionado.
        /// Opcional, sólo para el caso en el que el usuario quiere enviar también el fichero original.
        /// </summary>
        public string NombreFicheroAlEnviar
        {
            get { return nombreFicheroAlEnviar; }
        }
        #endregion

        #region DescripcionFichero
        /// <summary>
        /// Obtiene la descripción del fichero importado.
        /// Opcional, sólo para el caso en el que el usuario quiere enviar también el fichero original.
        /// </summary>
        public string DescripcionFichero
        {
            get { return descripcionFichero; }
        }
        #endregion

        #region MostrarComboTipoObjeto

        /// <summary>
        /// Obtiene o establece si está visible Combo que 
        /// permite elegir qué tipo de objetos se quieren utilizar.
        /// </summary>
        public bool MostrarComboTipoObjeto
        {
            get
            {
                // Reflects the combo's Visible flag, which the type-change handler also checks
                // before reacting.
                return cmbBoxTiposObjetos.Visible;
            }
            set
            {
                // Label, separator and combo are shown or hidden together so the toolbar never
                // shows a label without its combo.
                cmbBoxTiposObjetos.Visible = value;
                lblTiposObjetos.Visible = value;
                toolStripSeparator1.Visible = value;
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Actualiza/Rellena la lista que se muestra de elementos
        /// </summary>
        /// <param name="tipoObjetoMuestra">Tipo de objetos que serán mostrados</param>
        private void ActualizaListaQueSeMuestra(EObjetoMuestraGaleria tipoObjetoMuestra)
        {
            RECURSOTableAdapter adaptadorRecursos = new RECURSOTableAdapter();
            ListViewItem listItem = null;
            switch (tipoObjetoMuestra)
            {
                case EObjetoMuestraGaleria.Video:
                    #region Videos
                    this.Text = EtqSeleccionarObjetoGaleria.kTituloMuestraVideo;
                    adaptadorRecursos.FillRecursosVideos(dsSeleccionarObjetoGaleria1.RECURSO);
                    listViewLista.Items.Clear();
                    foreach (DsSeleccionarObjetoGaleria.RECURSORow row in dsSeleccionarObjetoGaleria1.RECURSO)
                    {
                        // Icon index 0 is the video image in both image lists. The other cases use
                        // 1 to 4 in the same order the lists were built.
                        listItem = new ListViewItem(row.descripcion, 0);
                        listItem.SubItems.Add(row.nombreFichero);
                        listItem.SubItems.Add(row.rutaFichero);
                        // Subitem order must match the column order: description, file name to
                        // send, path, creation date.
                        listItem.SubItems.Add(row.fechaCreacion.ToString());
                        listItem.Tag = row.idRecurso;
                        listViewLista.Items.Add(listItem);
                    }
                    tlLblContaElementos.Text = String.Format(EtqSeleccionarObjetoGaleria.kEtqContaVideos, 
                        dsSeleccionarObjetoGaleria1.RECURSO.Count);
                    #endregion
                    break;
                case EObjetoMuestraGaleria.Audio:
                    #region Audio
                    this.Text = EtqSeleccionarObjetoGaleria.kTituloMuestraAudio;
                    adaptadorRecursos.FillRecursoAudio(dsSeleccionarObjetoGaleria1.RECURSO);
                    listViewLista.Items.Clear();
                    foreach (DsSeleccionarObjetoGaleria.RECURSORow row in dsSeleccionarObjetoGaleria1.RECURSO)
                    {
                        listItem = new ListViewItem(row.descripcion, 1);
                        listItem.SubItems.Add(row.nombreFichero);
                        listItem.SubItems.Add(row.rutaFichero);
                        listItem.SubItems.Add(row.fechaCreacion.ToString());
                        listItem.Tag = row.idRecurso;
                        listViewLista.Items.Add(listItem);
                    }
                    tlLblContaElementos.Text = String.Format(EtqSeleccionarObjetoGaleria.kEtqContaAudios,
                    dsSeleccionarObjetoGaleria1.RECURSO.Count);
                    #endregion
                    break;
                case EObjetoMuestraGaleria.Imagen:
                    #region Imagen
                    this.Text = EtqSeleccionarObjetoGaleria.kTituloMuestraImagen;
                    adaptadorRecursos.FillRecursoImagen(dsSeleccionarObjetoGaleria1.RECURSO);
                    listViewLista.Items.Clear();
                    foreach (DsSeleccionarObjetoGaleria.RECURSORow row in dsSeleccionarObjetoGaleria1.RECURSO)
                    {
                        listItem = new ListViewItem(row.descripcion, 2);
                        listItem.SubItems.Add(row.nombreFichero);
                        listItem.SubItems.Add(row.rutaFichero);
                        listItem.SubItems.Add(row.fechaCreacion.ToString());
                        listItem.Tag = row.idRecurso;
                        listViewLista.Items.Add(listItem);                    
                    }
                    tlLblContaElementos.Text = String.Format(EtqSeleccionarObjetoGaleria.kEtqContaImagenes,
                   dsSeleccionarObjetoGaleria1.RECURSO.Count);
                    #endregion
                    break;
                case EObjetoMuestraGaleria.Texto:
                    #region Texto
                    this.Text = EtqSeleccionarObjetoGaleria.kTituloMuestraTexto;
                    adaptadorRecursos.FillRecursoTexto(dsSeleccionarObjetoGaleria1.RECURSO);
                    listViewLista.Items.Clear();
                    foreach (DsSeleccionarObjetoGaleria.RECURSORow row in dsSeleccionarObjetoGaleria1.RECURSO)
                    {
                        listItem = new ListViewItem(row.descripcion, 3);
                        listItem.SubItems.Add(row.nombreFichero);
                        listItem.SubItems.Add(row.rutaFichero);
                        listItem.SubItems.Add(row.fechaCreacion.ToString());
                        listItem.Tag = row.idRecurso;
                        listViewLista.Items.Add(listItem);
                    }
                    tlLblContaElementos.Text = String.Format(EtqSeleccionarObjetoGaleria.kEtqContaTextos,
                    dsSeleccionarObjetoGaleria1.RECURSO.Count);
                    #endregion
                    break;
                case EObjetoMuestraGaleria.Java:
                    #region Java
                    this.Text = EtqSeleccionarObjetoGaleria.kTituloMuestraJava;
                    adaptadorRecursos.FillAplicacionJava(dsSeleccionarObjetoGaleria1.RECURSO);
                    listViewLista.Items.Clear();
                    foreach (DsSeleccionarObjetoGaleria.RECURSORow row in dsSeleccionarObjetoGaleria1.RECURSO)
                    {
                        listItem = new ListViewItem(row.descripcion, 4);
                        listItem.SubItems.Add(row.nombreFichero);
                        listItem.SubItems.Add(row.rutaFichero);
                        listItem.SubItems.Add(row.fechaCreacion.ToString());
                        listItem.Tag = row.idRecurso;
                        listViewLista.Items.Add(listItem);
                    }
                    tlLblContaElementos.Text = String.Format(EtqSeleccionarObjetoGaleria.kEtqContaJavas,
                    dsSeleccionarObjetoGaleria1.RECURSO.Count);
                    #endregion
                    break;
                case EObjetoMuestraGaleria.Todos:
                    #region Todos
                    this.Text = EtqSeleccionarObjetoGaleria.kTituloMuestraTodo;
                    // This mode fills its own table instead of RECURSO. RECURSO keeps the rows of
                    // the last single-type load, so lookups by id try RECURSO first and then this
                    // table.
                    TODOS_RECURSOSTableAdapter adaptadorTodosRecursos = new TODOS_RECURSOSTableAdapter();
                    dtTodosRecursos = new DsSeleccionarObjetoGaleria.TODOS_RECURSOSDataTable();
                    adaptadorTodosRecursos.FillTodosRecursos(dtTodosRecursos);
                    listViewLista.Items.Clear();
                    foreach (DsSeleccionarObjetoGaleria.TODOS_RECURSOSRow row in dtTodosRecursos)
                    {
                        // In this mode the icon index comes from the row's tipoRecurso. That value
                        // must be 0 to 4 in the image lists' order (video, audio, image, text,
                        // Java), or the item gets a wrong or missing icon.
                        listItem = new ListViewItem(row.descripcion, row.tipoRecurso);
                        listItem.SubItems.Add(row.nombreFichero);
                        listItem.SubItems.Add(row.rutaFichero);
                        listItem.SubItems.Add(row.fechaCreacion.ToString());
                        listItem.Tag = row.idRecurso;
                        listViewLista.Items.Add(listItem);
                    }
                    tlLblContaElementos.Text = String.Format(EtqSeleccionarObjetoGaleria.kEtqContaTodos,
                  dtTodosRecursos.Count);
                    #endregion
                    break;
                default:
                    // Only reachable with a value that has no case here, which is reported to the
                    // user through the property setter.
                    throw new Exception("El tipo de objetos " + tipoObjetoMuestra + " no está implementado para ser mostrado");
            }
        }

        /// <summary>
        /// Permite abrir un fichero con la aplicación asociada por defecto del sistema
        /// </summary>
        /// <param name="rutaArchivo"></param>
        private void AbrirArchivo(string rutaArchivo)
        {
            // The file is handed to the system's default program for its type, so what opens
            // depends on the local file associations. Mono does not open a document itself, so
            // xdg-open is given its path with this machine's separators.
            using (Process ejecutableAsociado = new Process())
            {
                ejecutableAsociado.StartInfo.FileName = "xdg-open";
                ejecutableAsociado.StartInfo.Arguments = "\"" + rutaArchivo.Replace('\\', '/') + "\"";
                ejecutableAsociado.Start();
            }
        }

        #region ---------------------- EVENTOS ------------------------------------------
        /// <summary>
        /// Evento que se lanza cuando se carga este formulario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSeleccionarObjetoGaleria_Load(object sender, EventArgs e)
        {
            try
            {
                //seleccionamos el tipo de vista de iconos grandes.
                tlStripCmbBoxVista.SelectedIndex = 1;
                //seleccionamos la muestra de vídeos.
                cmbBoxTiposObjetos.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error al cargar la pantalla de selección de objeto de la galería",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region Botón Aceptar-Seleccionar
        /// <summary>
        /// Evento que se lanza al pulsar sobre el botón Aceptar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            ListViewItem item = null;
            // Stays -1 unless an item is selected. It is copied to idRecursoImportado only on
            // success.
            int idRecurso = -1;
            DsSeleccionarObjetoGaleria.RECURSORow filaRecurso = null;
            DsSeleccionarObjetoGaleria.TODOS_RECURSOSRow filaTodosRecursos = null;
            try
            {
                // With MultiSelect off, at most one item is selected, so index 0 is the only
                // choice.
                if (listViewLista.SelectedItems.Count > 0)
                {
                    item = listViewLista.SelectedItems[0];
                    // Tag always holds the row's idRecurso as an int, set when the list is filled,
                    // so this cast relies on that.
                    idRecurso = (int)item.Tag;
                    filaRecurso = dsSeleccionarObjetoGaleria1.RECURSO.FindByidRecurso(idRecurso);
                    if (filaRecurso == null)
                    {
                        if (dtTodosRecursos != null)
                        {
                            filaTodosRecursos = dtTodosRecursos.FindByidRecurso(idRecurso);
                        }
                        if (filaTodosRecursos == null)
                        {
                            throw new System.Exception("No se pudo cargar los datos del idRecurso = " + idRecurso);
                        }
                    }
                    //si todo es correcto se devuelven los datos del recurso seleccionado.
                    this.idRecursoImportado = idRecurso;
                    // Exactly one of the two rows is non-null at this point, because the throw
                    // above rules out both being null.
                    if (filaRecurso != null)
                    {
                        this.nombreFicheroAlEnviar = filaRecurso.nombreFichero;
                        this.descripcionFichero = filaRecurso.descripcion;
                    }
                    else
                    {
                        this.nombreFicheroAlEnviar = filaTodosRecursos.nombreFichero;
                        this.descripcionFichero = filaTodosRecursos.descripcion;
                    }
                    //se cierra el formulario devolviendo OK.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Debe seleccionar un recurso si pulsa sobre el botón Aceptar", "Debe seleccionar un objeto",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error al seleccionar un objeto de la galería",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Botón Cancelar
        /// <summary>
        /// Evento que se lanza al pulsar sobre el botón Cancelar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                //se cierra la ventana devolviendo Cancel,fin.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error pulsar el botón Cancelar",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        /// <summary>
        /// Evento que se lanza cuando cambia la selección del tipo de vista que se muestra de los elementos
        /// (Se muestran iconos pequeños, iconos grandes,lista, etc..)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlStripCmbBoxVista_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Indices follow the combo's item order: small icons, large icons, tile, list,
                // details.
                switch (tlStripCmbBoxVista.SelectedIndex)
                {
                    case 0:
                        listViewLista.View = View.SmallIcon;
                        break;
                    case 1:
                        listViewLista.View = View.LargeIcon;
                        break;
                    case 2:
                        listViewLista.View = View.Tile;
                        break;
                    case 3:
                        listViewLista.View = View.List;
                        break;
                    case 4:
                        listViewLista.View = View.Details;
                        break;
                    default:
                        throw new Exception("La opción de vista " + tlStripCmbBoxVista.SelectedText + " no está implementada");
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error al cambiar la vista de los objetos de la galería",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Evento que se lanza al seleccionar y pulsar dos veces sobre uno de los elementos de la galería.
        /// Muestra la salida asociada por defecto a ese elemento (la salida no tiene por que ser la asociada en función del tipo de elemento,
        /// ya que los archivos de audio se pueden ver como imagen si es un visor que los sepa tratar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewLista_DoubleClick(object sender, EventArgs e)
        {
            int idRecurso;
            FORMATOS_RECURSOSTableAdapter adaptadorFormatosRecursos = null;
            DsSeleccionarObjetoGaleria.RECURSORow rowRecurso = null;

            DsSeleccionarObjetoGaleria.TODOS_RECURSOSRow rowTodosRecursos = null;
            string rutaRecursoConExtension;
            string rutaRecursoSinExtension;
            bool esJava = false;
            try
            {
                // A double-click with no selection does nothing.
                if (listViewLista.SelectedItems.Count > 0)
                {
                    idRecurso = (int)listViewLista.SelectedItems[0].Tag;
                    rowRecurso = dsSeleccionarObjetoGaleria1.RECURSO.FindByidRecurso(idRecurso);
                    if (rowRecurso == null)
                    {
                        rowTodosRecursos = dtTodosRecursos.FindByidRecurso(idRecurso);
                        if (rowTodosRecursos == null)
                        {
                            throw new System.Exception("No se puede encontrar los datos del recurso con id = " + idRecurso);
                        }
                        else
                        {
                            rutaRecursoSinExtension = rowTodosRecursos.rutaFichero;
                        }
                    }
                    else
                    {
                        rutaRecursoSinExtension = rowRecurso.rutaFichero;
                    }
                    adaptadorFormatosRecursos = new FORMATOS_RECURSOSTableAdapter();
                    // The cascade below treats Count == 0 as "not found in this table", so the
                    // table must start empty before the first fill.
                    dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS.Clear();
                    //llamo para cargar los formatos del recurso
                    //a: Se carga en base a la tabla asociada especificamente a nuestro tipo seleccionado.(aumenta la velocidad respecto de la otra opción: d)
                    switch (tipoObjetoMuestra)
                    {
                        case EObjetoMuestraGaleria.Audio:
                            adaptadorFormatosRecursos.FillRecursoAudio(dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS, idRecurso);
                            break;
                        case EObjetoMuestraGaleria.Imagen:
                            adaptadorFormatosRecursos.FillRecursoImagen(dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS, idRecurso);
                            break;
                        case EObjetoMuestraGaleria.Java:
                            adaptadorFormatosRecursos.FillAplicacionJava(dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS, idRecurso);
                            break;
                        case EObjetoMuestraGaleria.Texto:
                            adaptadorFormatosRecursos.FillRecursoTexto(dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS, idRecurso);
                            break;
                        case EObjetoMuestraGaleria.Video:
                            adaptadorFormatosRecursos.FillFormatosVideo(dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS, idRecurso);
                            break;
                        default: //d: en caso de que se quieran mostrar todos los objetos, buscamos en todas las tablas hasta encontrar.

                            //b: Buscamos primero en audio si hay algún recurso de este tipo.
                            adaptadorFormatosRecursos.FillRecursoAudio(dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS, idRecurso);
                            if (dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS.Count == 0)
                            {
                                //c: Se repite la búsqueda en el caso de si no se había encontrado esta vez.
                                adaptadorFormatosRecursos.FillRecursoImagen(dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS, idRecurso);
                                if (dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS.Count == 0)
                                {
                                    // Only this branch can set esJava. In a single-type view, Java
                                    // is detected from tipoObjetoMuestra instead.
                                    adaptadorFormatosRecursos.FillAplicacionJava(dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS, idRecurso);
                                    if (dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS.Count == 0)
                                    {
                                        adaptadorFormatosRecursos.FillRecursoTexto(dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS, idRecurso);
                                        if (dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS.Count == 0)
                                        {
                                            adaptadorFormatosRecursos.FillFormatosVideo(dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS, idRecurso);
                                        }
                                    }
                                    else
                                    {
                                        //en este caso esJava es true.
                                        esJava = true;
                                    }
                                }
                            }
                            break;
                    }

                    // Each format row gives a candidate extension for the same base path. The
                    // first candidate that exists on disk is opened, and if none exists the
                    // double-click does nothing and shows no message.
                    foreach (DsSeleccionarObjetoGaleria.FORMATOS_RECURSOSRow rowfrmtos in dsSeleccionarObjetoGaleria1.FORMATOS_RECURSOS)
                    {
                        //la ruta almacenada en la BD no lleva extensión.
                        if ((tipoObjetoMuestra != EObjetoMuestraGaleria.Java) && (!esJava))//si no es Java (ni se ha encontrado java al buscar en todos) ponemos la extensión
                        {
                            rutaRecursoConExtension = rutaRecursoSinExtension + "." + rowfrmtos.extension;
                        }
                        else //si es java no ponemos la extensión
                        {
                            rutaRecursoConExtension = rutaRecursoSinExtension;
                        }
                        if (File.Exists(rutaRecursoConExtension))
                        {
                            AbrirArchivo(rutaRecursoConExtension);//abrimos el archivo.
                            break;//terminamos la iteración.
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error al intentar previsualizar un objeto de la galería",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmbBoxTiposObjetos_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // While the combo is hidden, index changes do not touch the list, so a type set in
                // code through TipoObjetoMuestra is kept when Load moves the combo to index 0.
                if (cmbBoxTiposObjetos.Visible)
                {
                    switch (cmbBoxTiposObjetos.SelectedIndex)
                    {
                        case 0:
                            TipoObjetoMuestra = EObjetoMuestraGaleria.Video;
                            break;
                        case 1:
                            TipoObjetoMuestra = EObjetoMuestraGaleria.Audio;
                            break;
                        case 2:
                            TipoObjetoMuestra = EObjetoMuestraGaleria.Imagen;
                            break;
                        case 3:
                            TipoObjetoMuestra = EObjetoMuestraGaleria.Texto;
                            break;
                        case 4:
                            TipoObjetoMuestra = EObjetoMuestraGaleria.Java;
                            break;
                        case 5:
                            TipoObjetoMuestra = EObjetoMuestraGaleria.Todos;
                            break;
                        default:
                            TipoObjetoMuestra = EObjetoMuestraGaleria.Todos;
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al cambiar el tipo de objetos mostrados en la galería");
            }
        }
        #endregion
    }
}
