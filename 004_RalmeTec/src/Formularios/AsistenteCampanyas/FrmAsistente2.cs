/*
 * Second step of the campaign wizard: the user attaches up to one resource of each of five kinds
 * and gives each kind a priority from 1 to 5. Every choice is written straight into row 0 of
 * VariablesGlobales.dtCampanyaAsistente, the table shared by the wizard steps, so going back or
 * forward keeps it. The constructor binds the priority combos and fills in missing priorities
 * while inicializandoCombos mutes the change handlers. Load then looks up each stored resource id
 * in RECURSO and shows it. Select, import, remove and priority changes all go through
 * ActivarYAsignarRecurso, DesactivarYDesasignarRecurso and IntercambiarPrioridad.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalmeTec.Datasets;
using RalmeTec.ClasesAuxiliares;

namespace RalmeTec.Formularios.AsistenteCampanyas
{
	/// <summary>
	/// Segunda ventana del asistente para activar campañas. Permite seleccionar
	/// los recursos que se van a incluir durante la campaña (video, texto, imágenes, ...)
	/// </summary>
	public class FrmAsistente2 : FrmAsistenteCampanya
	{
        /// <summary>
        /// The five resource kinds this step handles. In the helpers' switch statements, each kind
        /// picks one resource column of the shared campaign row plus its check box, read-only text
        /// box and priority combo.
        /// </summary>
        enum ETipoRecurso
        {
            Video,
            Audio,
            Imagen,
            Texto,
            Java,
        }
        /// <summary>
        /// Number of priority levels. It equals the five rows built by CrearListaValoresCombos and
        /// the five slots of the occupancy array in IntercambiarPrioridad, one per resource kind.
        /// </summary>
        private const int kNumPrioridades = 5;

        /// <summary>
        /// True while the constructor binds and preselects the priority combos. Binding and setting
        /// SelectedIndex or SelectedValue raise SelectedIndexChanged, and the five handlers skip
        /// their swap-and-store logic while this is set, so defaults are not swapped against combos
        /// that are not bound yet. ActivarYAsignarRecurso also skips copying a combo's priority
        /// into the row while it is true.
        /// </summary>
        private bool inicializandoCombos;
        /// <summary>
        /// Passed unchanged to the previous and next wizard forms, so the whole chain works with
        /// the same object. It is null when the parameterless constructor is used.
        /// </summary>
        private IActualizable objetoActualizable;

        /// <summary>
        /// AutoCheck is off on these boxes, so the user cannot toggle them. Only
        /// ActivarYAsignarRecurso and DesactivarYDesasignarRecurso change them, which keeps each
        /// box in step with whether its resource column in the shared row holds an id.
        /// ValoresIntroducidosCorrectos depends on that.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBoxVideo;
        private System.Windows.Forms.CheckBox chkBoxAudio;
        private System.Windows.Forms.CheckBox chkBoxImagen;
        private System.Windows.Forms.CheckBox chkBoxTexto;
        private System.Windows.Forms.CheckBox chkBoxJava;
        /// <summary>
        /// Read-only boxes that show the description of the attached resource. The same text is set
        /// as their tooltip, so a description longer than the box can still be read in full.
        /// </summary>
        private System.Windows.Forms.TextBox txtBoxVideo;
		private System.Windows.Forms.Button btnSeleccionarVideo;
        private System.Windows.Forms.Button btnDesseleccionarVideo;
        private System.Windows.Forms.Button btnImportarVideo;
		private System.Windows.Forms.Button btnImportarAudio;
		private System.Windows.Forms.Button btnDesseleccionarAudio;
		private System.Windows.Forms.Button btnSeleccionarAudio;
		private System.Windows.Forms.TextBox txtBoxAudio;
		private System.Windows.Forms.Button btnImportarImagen;
		private System.Windows.Forms.Button btnDesseleccionarImagen;
		private System.Windows.Forms.Button btnSeleccionarImagen;
		private System.Windows.Forms.TextBox txtBoxImagen;
		private System.Windows.Forms.Button btnImportarTexto;
		private System.Windows.Forms.Button btnDesseleccionarTexto;
		private System.Windows.Forms.Button btnSeleccionarTexto;
		private System.Windows.Forms.TextBox txtBoxTexto;
		private System.Windows.Forms.Button btnImportarJava;
		private System.Windows.Forms.Button btnDesseleccionarJava;
		private System.Windows.Forms.Button btnSeleccionarJava;
        private System.Windows.Forms.TextBox txtBoxJava;
        /// <summary>
        /// One combo per resource kind, each bound to its own list of priorities 1 to 5. Their
        /// selected values are mirrored into the prioridad columns of the shared row, and
        /// IntercambiarPrioridad swaps values between them when a user picks one that is already
        /// taken.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbBoxPrioridadVideo;
        private System.Windows.Forms.ComboBox cmbBoxPrioridadAudio;
        private System.Windows.Forms.ComboBox cmbBoxPrioridadImagen;
        private System.Windows.Forms.ComboBox cmbBoxPrioridadTexto;
        private System.Windows.Forms.ComboBox cmbBoxPrioridadJava;
        private System.Windows.Forms.Label lblPrioridad;
		/// <summary>
		/// Shared tooltip provider. Besides the designer's fixed tips on buttons and combos, it
		/// carries the per-resource descriptions set at run time by the activate and deactivate
		/// helpers.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor al que no se le pasa objeto actualizable
        /// </summary>
        public FrmAsistente2() : this(null)
        {
        }

        /// <summary>
        /// Constructor al que se le pasa el objeto actualizable
        /// </summary>
        /// <param name="unObjetoActualizable">Objeto actualizable.</param>
        /// <seealso cref="FrmAsistente2"/> 
        public FrmAsistente2(IActualizable unObjetoActualizable)
		{
			// The controls must exist before the combos are bound and preselected below.
			InitializeComponent();

            // Raised before any binding, so every SelectedIndexChanged fired by the setup below is
            // ignored by the handlers.
            inicializandoCombos = true;
            this.objetoActualizable = unObjetoActualizable;

            try
            {
            #region // Ajustar combos de prioridad y cargar combos con indice en lugar de con valor //
                // Separate copy used only to read the default priority values written into the
                // row. No combo displays it.
                DsAsistente2.ValorEtiquetaPropiedadDataTable listaValoresCombos=CrearListaValoresCombos();

                // Each combo gets a freshly built table, not one shared instance. Controls bound
                // to the same list object share one position in the form's BindingContext, so with
                // a shared table, changing one combo would move all five and their priorities
                // could never differ. Valor (1 to 5) becomes SelectedValue, and Etiqueta is the
                // text shown.
                this.cmbBoxPrioridadVideo.DataSource = CrearListaValoresCombos();
                this.cmbBoxPrioridadVideo.DisplayMember = "Etiqueta";
                this.cmbBoxPrioridadVideo.ValueMember = "Valor";

                this.cmbBoxPrioridadAudio.DataSource = CrearListaValoresCombos();
                this.cmbBoxPrioridadAudio.DisplayMember = "Etiqueta";
                this.cmbBoxPrioridadAudio.ValueMember = "Valor";

                this.cmbBoxPrioridadImagen.DataSource = CrearListaValoresCombos();
                this.cmbBoxPrioridadImagen.DisplayMember = "Etiqueta";
                this.cmbBoxPrioridadImagen.ValueMember = "Valor";

                this.cmbBoxPrioridadTexto.DataSource = CrearListaValoresCombos();
                this.cmbBoxPrioridadTexto.DisplayMember = "Etiqueta";
                this.cmbBoxPrioridadTexto.ValueMember = "Valor";

                this.cmbBoxPrioridadJava.DataSource = CrearListaValoresCombos();
                this.cmbBoxPrioridadJava.DisplayMember = "Etiqueta";
                this.cmbBoxPrioridadJava.ValueMember = "Valor";

                // Row 0 of the shared campaign table must already exist here; if it does not, the
                // access throws and the catch below reports it. A stored priority is restored by
                // value. DBNull means no priority has been stored for this kind yet.
                if (VariablesGlobales.dtCampanyaAsistente[0]["prioridadVideo"] != DBNull.Value)
                {
                    this.cmbBoxPrioridadVideo.SelectedValue = VariablesGlobales.dtCampanyaAsistente[0].prioridadVideo;
                }
                else
                {
                    // Defaults follow the order of the combos: index 0 gives video value 1, then
                    // audio gets 2, image 3, text 4 and Java 5, so the defaults are five different
                    // values. The default is also written to the row, so later steps see a
                    // priority even if the user never touches the combo.
                    this.cmbBoxPrioridadVideo.SelectedIndex = 0;
                    VariablesGlobales.dtCampanyaAsistente[0].prioridadVideo = listaValoresCombos[0].valor;
                }
                if (VariablesGlobales.dtCampanyaAsistente[0]["prioridadAudio"] != DBNull.Value)
                {
                    this.cmbBoxPrioridadAudio.SelectedValue = VariablesGlobales.dtCampanyaAsistente[0].prioridadAudio;
                }
                else
                {
                    // Audio default: index 1, which holds value 2 in the list built by
                    // CrearListaValoresCombos.
                    this.cmbBoxPrioridadAudio.SelectedIndex = 1;
                    VariablesGlobales.dtCampanyaAsistente[0].prioridadAudio = listaValoresCombos[1].valor;
                }
                if (VariablesGlobales.dtCampanyaAsistente[0]["prioridadImagen"] != DBNull.Value)
                {
                    this.cmbBoxPrioridadImagen.SelectedValue = VariablesGlobales.dtCampanyaAsistente[0].prioridadImagen;
                }
                else
                {
                    this.cmbBoxPrioridadImagen.SelectedIndex = 2;
                    VariablesGlobales.dtCampanyaAsistente[0].prioridadImagen = listaValoresCombos[2].valor;
                }
                if (VariablesGlobales.dtCampanyaAsistente[0]["prioridadTexto"] != DBNull.Value)
                {
                    this.cmbBoxPrioridadTexto.SelectedValue = VariablesGlobales.dtCampanyaAsistente[0].prioridadTexto;
                }
                else
                {
                    this.cmbBoxPrioridadTexto.SelectedIndex = 3;
                    VariablesGlobales.dtCampanyaAsistente[0].prioridadTexto = listaValoresCombos[3].valor;
                }
                if (VariablesGlobales.dtCampanyaAsistente[0]["prioridadAplicacionJava"] != DBNull.Value)
                {
                    this.cmbBoxPrioridadJava.SelectedValue = VariablesGlobales.dtCampanyaAsistente[0].prioridadAplicacionJava;
                }
                else
                {
                    // Java default: index 4, value 5. Its column is named prioridadAplicacionJava,
                    // unlike the other four kinds.
                    this.cmbBoxPrioridadJava.SelectedIndex = 4;
                    VariablesGlobales.dtCampanyaAsistente[0].prioridadAplicacionJava = listaValoresCombos[4].valor;
                }	
                #endregion
             }
            catch (Exception ex)
            {
                // Any failure while binding or reading the row is shown to the user. The form
                // still opens with whatever was set up before the error.
                Errores.MostrarMensajeError(ex, "Error al inicializar las prioridades de los recursos");
            }
            finally
            {
                // Cleared in finally so that a failed setup does not leave all five priority
                // handlers disabled for the life of the form.
                this.inicializandoCombos = false;
            }
        }

        /// <summary>
        /// Builds a new five-row list pairing a label with the values 1 to 5. A new instance is
        /// returned on every call, which the constructor needs so that each combo has its own data
        /// source. Row index i holds value i+1, and the default priorities depend on that.
        /// </summary>
        private DsAsistente2.ValorEtiquetaPropiedadDataTable CrearListaValoresCombos()
        {
            DsAsistente2.ValorEtiquetaPropiedadDataTable tabla=
                new RalmeTec.Datasets.DsAsistente2.ValorEtiquetaPropiedadDataTable();
            
            // Rows are added in ascending order, so list index and value differ by exactly one.
            // IntercambiarPrioridad uses value minus one as an array index on the same basis.
            tabla.AddValorEtiquetaPropiedadRow("1. Primero",1);
            tabla.AddValorEtiquetaPropiedadRow("2. Segundo", 2);
            tabla.AddValorEtiquetaPropiedadRow("3. Tercero", 3);
            tabla.AddValorEtiquetaPropiedadRow("4. Cuarto", 4);
            tabla.AddValorEtiquetaPropiedadRow("5. Quinto", 5);

            return tabla;
        }

        /// <summary>
        /// Intercambia la prioridad con otro combo en caso de que se seleccione una prioridad
        /// otorgada a otro objeto.
        /// </summary>
        /// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/IntercambiarPrioridad/*'/>
        /// <param name="comboModificado">Combo que está siendo modificado</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void IntercambiarPrioridad(ComboBox comboModificado)
        {
            // Any exception, such as casting a SelectedValue that is still null, is swallowed by
            // the empty catch. The calling handler then goes on to store its own combo's value.
            try
            {
                // Restores distinct priorities after one combo changes. If the new value
                // duplicates another combo's, the value the changed combo held before is now free,
                // so the other combo receives it, which is a swap. Example: video 1, audio 2,
                // image 3, text 4, Java 5. The user sets audio to 1, so occupancy is 1,1,3,4,5.
                // Slot 2 is free, so video gets 2.
                int prioridadPedida=(int)comboModificado.SelectedValue;
                // Stays -1 when no slot is free. With five distinct values and no duplicate, no
                // other combo matches prioridadPedida, so -1 is never assigned.
                int prioridadOtorgar=-1;

                // One flag per priority value 1 to 5, indexed by value minus one. A combo value
                // outside 1 to 5 would index outside the array and end in the empty catch.
                bool[] prioridadesOcupadas={false, false, false, false, false};

                // The modified combo is marked too, because its SelectedValue already holds the
                // new value when SelectedIndexChanged fires.
                prioridadesOcupadas[((int)this.cmbBoxPrioridadAudio.SelectedValue)-1]=true;
                prioridadesOcupadas[((int)this.cmbBoxPrioridadImagen.SelectedValue)-1]=true;
                prioridadesOcupadas[((int)this.cmbBoxPrioridadJava.SelectedValue)-1]=true;
                prioridadesOcupadas[((int)this.cmbBoxPrioridadTexto.SelectedValue)-1]=true;
                prioridadesOcupadas[((int)this.cmbBoxPrioridadVideo.SelectedValue)-1]=true;

                // Takes the lowest free value. After a single change to five combos holding five
                // values, at most one value can be free.
                for(int i=0; i<prioridadesOcupadas.Length;i++)
                {
                    if (prioridadesOcupadas[i]==false)
                    {
                        prioridadOtorgar=i+1;
                        break;
                    }
                }

                // Setting another combo's SelectedValue raises its SelectedIndexChanged, which
                // calls this method again for that combo. In the example, video now holds 2, every
                // slot is occupied and no other combo holds 2. So the nested call changes nothing,
                // its handler stores 2 in prioridadVideo, and control returns here.
                if ((comboModificado!=this.cmbBoxPrioridadVideo) && ((int)this.cmbBoxPrioridadVideo.SelectedValue == prioridadPedida))
                {
                    this.cmbBoxPrioridadVideo.SelectedValue=prioridadOtorgar;
                }
                if ((comboModificado!=this.cmbBoxPrioridadAudio) && ((int)this.cmbBoxPrioridadAudio.SelectedValue == prioridadPedida))
                {
                     this.cmbBoxPrioridadAudio.SelectedValue=prioridadOtorgar;
                }
                if ((comboModificado!=this.cmbBoxPrioridadImagen) && ((int)this.cmbBoxPrioridadImagen.SelectedValue == prioridadPedida))
                {
                    this.cmbBoxPrioridadImagen.SelectedValue=prioridadOtorgar;
                }
                if ((comboModificado!=this.cmbBoxPrioridadTexto) && ((int)this.cmbBoxPrioridadTexto.SelectedValue == prioridadPedida))
                {
                    this.cmbBoxPrioridadTexto.SelectedValue=prioridadOtorgar;
                }
                if ((comboModificado!=this.cmbBoxPrioridadJava) && ((int)this.cmbBoxPrioridadJava.SelectedValue == prioridadPedida))
                {
                    this.cmbBoxPrioridadJava.SelectedValue=prioridadOtorgar;
                }
            }
            catch
            {
            }
         }
        
        /// <summary>
        /// Attaches a resource to the campaign. It stores the id in the kind's column of row 0,
        /// copies the kind's current combo priority into its prioridad column unless the combos are
        /// still initialising, and then checks the box and shows the description in the text box
        /// and tooltip. Load calls it for resources already saved, and the select and import
        /// handlers call it after an OK result. A later call for the same kind replaces the
        /// previous id.
        /// </summary>
        private void ActivarYAsignarRecurso(ETipoRecurso recursoActivado, Int32 idRecurso, string nombreFichero, string descripcion)
        {
            switch (recursoActivado)
            {
                case ETipoRecurso.Audio:
                    VariablesGlobales.dtCampanyaAsistente[0].audioCampanya=idRecurso;

                    // Copying the combo's value here keeps the row's priority column filled for
                    // every attached resource, even if no priority change event has written it
                    // yet.
                    if (!inicializandoCombos)
                    {
                        VariablesGlobales.dtCampanyaAsistente[0].prioridadAudio=(int)this.cmbBoxPrioridadAudio.SelectedValue;
                    }
                    
                    // Checking the box is what later lets the Next button pass validation.
                    this.chkBoxAudio.Checked=true;
                    this.txtBoxAudio.Text=descripcion;
                    this.toolTip1.SetToolTip(this.txtBoxAudio, descripcion);
                    break;
                case ETipoRecurso.Imagen:
                    VariablesGlobales.dtCampanyaAsistente[0].imagenCampanya=idRecurso;

                    if (!inicializandoCombos)
                    {
                        VariablesGlobales.dtCampanyaAsistente[0].prioridadImagen=(int)this.cmbBoxPrioridadImagen.SelectedValue;
                    }

                    this.chkBoxImagen.Checked=true;
                    this.txtBoxImagen.Text=descripcion;
                    this.toolTip1.SetToolTip(this.txtBoxImagen, descripcion);
                    break;
                case ETipoRecurso.Java:
                    VariablesGlobales.dtCampanyaAsistente[0].aplicacionJava=idRecurso;

                    if (!inicializandoCombos)
                    {
                        VariablesGlobales.dtCampanyaAsistente[0].prioridadAplicacionJava=(int)this.cmbBoxPrioridadJava.SelectedValue;
                    }

                    this.chkBoxJava.Checked=true;
                    this.txtBoxJava.Text=descripcion;
                    this.toolTip1.SetToolTip(this.txtBoxJava, descripcion);
                    break;
                case ETipoRecurso.Texto:
                    VariablesGlobales.dtCampanyaAsistente[0].textoCampanya=idRecurso;

                    if (!inicializandoCombos)
                    {
                        VariablesGlobales.dtCampanyaAsistente[0].prioridadTexto=(int)this.cmbBoxPrioridadTexto.SelectedValue;
                    }

                    this.chkBoxTexto.Checked=true;
                    this.txtBoxTexto.Text=descripcion;
                    this.toolTip1.SetToolTip(this.txtBoxTexto, descripcion);
                    break;
                case ETipoRecurso.Video:
                    VariablesGlobales.dtCampanyaAsistente[0].videoCampanya=idRecurso;

                    if (!inicializandoCombos)
                    {
                        VariablesGlobales.dtCampanyaAsistente[0].prioridadVideo=(int)this.cmbBoxPrioridadVideo.SelectedValue;
                    }

                    this.chkBoxVideo.Checked=true;
                    this.txtBoxVideo.Text=descripcion;
                    this.toolTip1.SetToolTip(this.txtBoxVideo, descripcion);
                    break;
                default:
                    // Reached only for a value outside the five enum members; the exception goes
                    // to the caller's catch.
                    throw new Exception("El tipo de recurso"+recursoActivado+" no está implementado para ser activado");
            }
        }

        /// <summary>
        /// Detaches the resource of one kind. It sets the kind's column in row 0 to DBNull,
        /// unchecks the box, and clears the text box and tooltip. The kind's priority column and
        /// combo are left as they are, so a resource attached again later keeps the same priority.
        /// </summary>
        private void DesactivarYDesasignarRecurso(ETipoRecurso recursoDesactivado)
        {
            switch (recursoDesactivado)
            {
                case ETipoRecurso.Audio:
                    // Uses the untyped column indexer because the typed property takes only an
                    // integer id. DBNull is the value Load tests for to decide that no resource is
                    // attached.
                    VariablesGlobales.dtCampanyaAsistente[0]["audioCampanya"]=DBNull.Value;

                    this.chkBoxAudio.Checked=false;
                    this.txtBoxAudio.Text="";
                    this.toolTip1.SetToolTip(this.txtBoxAudio, "");
                    break;
                case ETipoRecurso.Imagen:
                    VariablesGlobales.dtCampanyaAsistente[0]["imagenCampanya"]=DBNull.Value;
                    
                    this.chkBoxImagen.Checked=false;
                    this.txtBoxImagen.Text="";
                    this.toolTip1.SetToolTip(this.txtBoxImagen, "");
                    break;
                case ETipoRecurso.Java:
                    VariablesGlobales.dtCampanyaAsistente[0]["aplicacionJava"]=DBNull.Value;

                    this.chkBoxJava.Checked=false;
                    this.txtBoxJava.Text="";
                    this.toolTip1.SetToolTip(this.txtBoxJava, "");
                    break;
                case ETipoRecurso.Texto:
                    VariablesGlobales.dtCampanyaAsistente[0]["textoCampanya"]=DBNull.Value;

                    this.chkBoxTexto.Checked=false;
                    this.txtBoxTexto.Text="";
                    this.toolTip1.SetToolTip(this.txtBoxTexto, "");
                    break;
                case ETipoRecurso.Video:
                    VariablesGlobales.dtCampanyaAsistente[0]["videoCampanya"]=DBNull.Value;

                    this.chkBoxVideo.Checked=false;
                    this.txtBoxVideo.Text="";
                    this.toolTip1.SetToolTip(this.txtBoxVideo, "");
                    break;
                default:
                    // Same guard as in ActivarYAsignarRecurso; any value outside the enum members
                    // ends in the caller's catch.
                    throw new Exception("El tipo de recurso"+recursoDesactivado+" no está implementado para ser activado");    
            }
        }

        /// <summary>
        /// Comprueba que una campaña se ha definido para utilizar al menos un tipo de
        /// contenido
        /// </summary>
        /// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/ValoresIntroducidosCorrectos2/*'/>
        /// <param name="descripcionFallo">Mensaje de error que se ha producido</param>
        /// <seealso cref="FrmAsistente2"/>
        private bool ValoresIntroducidosCorrectos(out string descripcionFallo)
        {
            // The else-if chain returns true as soon as any box is checked. The message is filled
            // in only when all five are unchecked. Because the boxes mirror the row's resource
            // columns, this checks whether the campaign has at least one resource attached.
            bool sonCorrectos=false;
            // Stays empty on success; the caller shows it only when the result is false.
            descripcionFallo="";
			
            if (chkBoxAudio.Checked)
            {
                sonCorrectos=true;
            }
    
            else if (chkBoxImagen.Checked)
            {
                sonCorrectos=true;
            }
            
            else if (chkBoxJava.Checked)
            {
                sonCorrectos=true;
            }

            else if (chkBoxTexto.Checked)
            {
                sonCorrectos=true;
            }

            else if (chkBoxVideo.Checked)
            {
                sonCorrectos=true;
            }

            else
            {
                sonCorrectos=false;
                descripcionFallo="Debe seleccionar al menos un objeto para mandar durante la campaña";
            }

            return sonCorrectos;
        }

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/FrmAsistente2_Load/*'/>
		/// <param name="sender">El evento.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
		private void FrmAsistente2_Load(object sender, System.EventArgs e)
		{
            // One RECURSO table and one adapter are reused for every resource kind. Each
            // FillByIdRecurso call looks up a single resource by id, and dt[0] is then read as
            // that resource.
            DsSeleccionarObjetoGaleria.RECURSODataTable dt;
            Datasets.DsSeleccionarObjetoGaleriaTableAdapters.RECURSOTableAdapter AdaptadorTabla=null;
			
            try
            {
                dt=new RalmeTec.Datasets.DsSeleccionarObjetoGaleria.RECURSODataTable();
                AdaptadorTabla=new Datasets.DsSeleccionarObjetoGaleriaTableAdapters.RECURSOTableAdapter();
              
                // Runs only when the shared campaign row exists. With no row, nothing is restored
                // and every box stays unchecked.
                if (VariablesGlobales.dtCampanyaAsistente.Rows.Count>0)
                {
                    // A non-null column means a resource was attached earlier, either on a
                    // previous visit to this step or in the loaded campaign row. If the id has no
                    // RECURSO row, dt[0] throws, the catch reports it, and the kinds after it in
                    // this sequence are not restored.
                    if (VariablesGlobales.dtCampanyaAsistente[0]["videoCampanya"]!=DBNull.Value)
                    {
                        AdaptadorTabla.FillByIdRecurso(dt, VariablesGlobales.dtCampanyaAsistente[0].videoCampanya);

                        // The constructor has already cleared inicializandoCombos, so this call
                        // also copies the video combo's priority into the row. The constructor set
                        // that combo from the row, so the value written back is the same one.
                        this.ActivarYAsignarRecurso(ETipoRecurso.Video,
                            VariablesGlobales.dtCampanyaAsistente[0].videoCampanya,
                            dt[0].nombreFichero, 
                            dt[0].descripcion);

                        // When this equals the current selection, no SelectedIndexChanged is
                        // raised. If it differed, the handler would run IntercambiarPrioridad and
                        // store the new value.
                        this.cmbBoxPrioridadVideo.SelectedValue=VariablesGlobales.dtCampanyaAsistente[0].prioridadVideo;
                    }

                    if (VariablesGlobales.dtCampanyaAsistente[0]["audioCampanya"]!=DBNull.Value)
                    {
                        AdaptadorTabla.FillByIdRecurso(dt, VariablesGlobales.dtCampanyaAsistente[0].audioCampanya);

                        this.ActivarYAsignarRecurso(ETipoRecurso.Audio, 
                            VariablesGlobales.dtCampanyaAsistente[0].audioCampanya,
                            dt[0].nombreFichero, 
                            dt[0].descripcion);

                        this.cmbBoxPrioridadAudio.SelectedValue=VariablesGlobales.dtCampanyaAsistente[0].prioridadAudio;
                    }

                    if (VariablesGlobales.dtCampanyaAsistente[0]["imagenCampanya"]!=DBNull.Value)
                    {
                        AdaptadorTabla.FillByIdRecurso(dt, VariablesGlobales.dtCampanyaAsistente[0].imagenCampanya);

                        this.ActivarYAsignarRecurso(ETipoRecurso.Imagen, 
                            VariablesGlobales.dtCampanyaAsistente[0].imagenCampanya,
                            dt[0].nombreFichero, 
                            dt[0].descripcion);


                        this.cmbBoxPrioridadImagen.SelectedValue=VariablesGlobales.dtCampanyaAsistente[0].prioridadImagen;
                    }

                    if (VariablesGlobales.dtCampanyaAsistente[0]["textoCampanya"]!=DBNull.Value)
                    {
                        AdaptadorTabla.FillByIdRecurso(dt, VariablesGlobales.dtCampanyaAsistente[0].textoCampanya);

                        this.ActivarYAsignarRecurso(ETipoRecurso.Texto, 
                            VariablesGlobales.dtCampanyaAsistente[0].textoCampanya,
                            dt[0].nombreFichero, 
                            dt[0].descripcion);

                        this.cmbBoxPrioridadTexto.SelectedValue=VariablesGlobales.dtCampanyaAsistente[0].prioridadTexto;
                    }

                    if (VariablesGlobales.dtCampanyaAsistente[0]["aplicacionJava"]!=DBNull.Value)
                    {
                        AdaptadorTabla.FillByIdRecurso(dt, VariablesGlobales.dtCampanyaAsistente[0].aplicacionJava);

                        this.ActivarYAsignarRecurso(ETipoRecurso.Java, 
                            VariablesGlobales.dtCampanyaAsistente[0].aplicacionJava,
                            dt[0].nombreFichero, 
                            dt[0].descripcion);
                       
                        this.cmbBoxPrioridadJava.SelectedValue=VariablesGlobales.dtCampanyaAsistente[0].prioridadAplicacionJava;
                    }
                }            
            }
            catch (Exception ex)
            {
                // Database or lookup errors are shown instead of stopping the form from opening.
                // Everything restored before the failure stays on screen.
                Errores.MostrarMensajeError(ex, "Error al inicializar/cargar los valores de los campos del formulario");
            }
		}

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnAnterior_Click/*'/>
		/// <param name="sender">El botón que se ha pulsado</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnAnterior_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The previous step gets the same objetoActualizable. The choices made here
                // survive the switch because they are already stored in the shared campaign row,
                // not in this form.
                FrmAsistente1 unFrmAsistente1 = new FrmAsistente1(objetoActualizable);

                unFrmAsistente1.Show();
                unFrmAsistente1.Focus();

                // This form closes only after the previous step has been shown and focused.
                this.Close();
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al pasar a la ventana anterior del asistente");
            }
        }

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnSiguiente_Click/*'/>
		/// <param name="sender">El botón que se ha pulsado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnSiguiente_Click(object sender, System.EventArgs e)
        {
            // Filled by ValoresIntroducidosCorrectos when no resource is attached.
            string mensajeError="";

            try
            { 
                // Step 3 opens only when at least one resource is attached. Otherwise this form
                // stays open and the reason is shown in a message box with a stop icon.
                if (this.ValoresIntroducidosCorrectos(out mensajeError) == true)
                {
                    FrmAsistente3 unFrmAsistente3 = new FrmAsistente3(objetoActualizable);

                    unFrmAsistente3.Show();
                    unFrmAsistente3.Focus();

                    this.Close();
                }
                else
                {
                    MessageBox.Show(mensajeError, "Valores introducidos no válidos",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al intentar avanzar a la siguiente pantalla del asistente");
            }
        }

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnSeleccionarVideo_Click/*'/>
		/// <param name="sender">El botón que se ha pulsado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
		private void btnSeleccionarVideo_Click(object sender, System.EventArgs e)
		{
            // Declared outside the try so the finally block can dispose the dialog even when its
            // construction or display throws.
            FrmSeleccionarObjetoGaleria unFrmSeleccionarObjetoGaleria = null;
            
            try
            {	// Mostrar el diálogo de película
                unFrmSeleccionarObjetoGaleria = new FrmSeleccionarObjetoGaleria();
                // Must be set before ShowDialog, because the modal call does not return to this
                // method until the dialog closes.
                unFrmSeleccionarObjetoGaleria.TipoObjetoMuestra = EObjetoMuestraGaleria.Video;
                
				unFrmSeleccionarObjetoGaleria.ShowDialog();

                // Only an OK result attaches the chosen resource; a cancel leaves any video
                // already attached unchanged. The returned id, file name and description go
                // straight to ActivarYAsignarRecurso.
                if (unFrmSeleccionarObjetoGaleria.DialogResult == DialogResult.OK)
                {
                    ActivarYAsignarRecurso(ETipoRecurso.Video,
                        unFrmSeleccionarObjetoGaleria.IdRecurso,
                        unFrmSeleccionarObjetoGaleria.NombreFicheroAlEnviar,
                        unFrmSeleccionarObjetoGaleria.DescripcionFichero);
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al mostrar cuadro de diálogo de seleccionar");
            }
            finally
            {
                if (unFrmSeleccionarObjetoGaleria != null)
                {
                    // A form shown with ShowDialog is hidden, not disposed, when it closes, so it
                    // is disposed here. The null check covers a constructor that threw.
                    unFrmSeleccionarObjetoGaleria.Dispose();
                }
            }
      	}

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnSeleccionarAudio_Click/*'/>
		/// <param name="sender">El botón que se ha pulsado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnSeleccionarAudio_Click(object sender, System.EventArgs e)
        {
            // Same flow as the video picker, for audio: the gallery opens on the audio kind, the
            // resource is attached on OK, and the dialog is disposed in finally.
            FrmSeleccionarObjetoGaleria unFrmSeleccionarObjetoGaleria = null;

            try
            {
                unFrmSeleccionarObjetoGaleria = new FrmSeleccionarObjetoGaleria();
                unFrmSeleccionarObjetoGaleria.TipoObjetoMuestra = EObjetoMuestraGaleria.Audio;

                unFrmSeleccionarObjetoGaleria.ShowDialog();

                // Any result other than OK leaves the current audio attachment unchanged.
                if (unFrmSeleccionarObjetoGaleria.DialogResult == DialogResult.OK)
                {
                    ActivarYAsignarRecurso(ETipoRecurso.Audio,
                        unFrmSeleccionarObjetoGaleria.IdRecurso,
                        unFrmSeleccionarObjetoGaleria.NombreFicheroAlEnviar,
                        unFrmSeleccionarObjetoGaleria.DescripcionFichero);
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al mostrar cuadro de diálogo de seleccionar");
            }
            finally
            {
                if (unFrmSeleccionarObjetoGaleria != null)
                {
                    unFrmSeleccionarObjetoGaleria.Dispose();
                }
            }
        }

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnSeleccionarImagen_Click/*'/>
		/// <param name="sender">El botón que se ha pulsado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnSeleccionarImagen_Click(object sender, System.EventArgs e)
        {
           // Same flow as the video picker, for images.
           FrmSeleccionarObjetoGaleria unFrmSeleccionarObjetoGaleria = null;

           try
           {	// Mostrar el diálogo de imagen
               unFrmSeleccionarObjetoGaleria = new FrmSeleccionarObjetoGaleria();
               unFrmSeleccionarObjetoGaleria.TipoObjetoMuestra = EObjetoMuestraGaleria.Imagen;

               unFrmSeleccionarObjetoGaleria.ShowDialog();

               // Only OK attaches the image; the dialog's id, file name and description are passed
               // on unchanged.
               if (unFrmSeleccionarObjetoGaleria.DialogResult == DialogResult.OK)
               {
                   ActivarYAsignarRecurso(ETipoRecurso.Imagen,
                       unFrmSeleccionarObjetoGaleria.IdRecurso,
                       unFrmSeleccionarObjetoGaleria.NombreFicheroAlEnviar,
                       unFrmSeleccionarObjetoGaleria.DescripcionFichero);
               }
           }
           catch (Exception ex)
           {
               Errores.MostrarMensajeError(ex, "Error al mostrar cuadro de diálogo de seleccionar");
           }
           finally
           {
               if (unFrmSeleccionarObjetoGaleria != null)
               {
                   unFrmSeleccionarObjetoGaleria.Dispose();
               }
           }
        }

        /// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnSeleccionarTexto_Click/*'/>
        /// <param name="sender">El botón que se ha pulsado.</param>
        /// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnSeleccionarTexto_Click(object sender, System.EventArgs e)
        {
            // Same flow as the video picker, for text resources.
            FrmSeleccionarObjetoGaleria unFrmSeleccionarObjetoGaleria = null;

            try
            {	// Mostrar el diálogo de texto
                unFrmSeleccionarObjetoGaleria = new FrmSeleccionarObjetoGaleria();
                unFrmSeleccionarObjetoGaleria.TipoObjetoMuestra = EObjetoMuestraGaleria.Texto;

                unFrmSeleccionarObjetoGaleria.ShowDialog();

                if (unFrmSeleccionarObjetoGaleria.DialogResult == DialogResult.OK)
                {
                    ActivarYAsignarRecurso(ETipoRecurso.Texto,
                        unFrmSeleccionarObjetoGaleria.IdRecurso,
                        unFrmSeleccionarObjetoGaleria.NombreFicheroAlEnviar,
                        unFrmSeleccionarObjetoGaleria.DescripcionFichero);
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al mostrar cuadro de diálogo de seleccionar");
            }
            finally
            {
                if (unFrmSeleccionarObjetoGaleria != null)
                {
                    unFrmSeleccionarObjetoGaleria.Dispose();
                }
            }
        }
        
		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnSeleccionarJava_Click/*'/>
		/// <param name="sender">El botón que se ha pulsado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnSeleccionarJava_Click(object sender, System.EventArgs e)
        {
            // Same flow as the video picker, for Java applications. A success updates the
            // aplicacionJava column.
            FrmSeleccionarObjetoGaleria unFrmSeleccionarObjetoGaleria = null;
  
            try
            {	// Mostrar el diálogo de aplicación Java
                unFrmSeleccionarObjetoGaleria = new FrmSeleccionarObjetoGaleria();
                unFrmSeleccionarObjetoGaleria.TipoObjetoMuestra = EObjetoMuestraGaleria.Java;

                unFrmSeleccionarObjetoGaleria.ShowDialog();

                if (unFrmSeleccionarObjetoGaleria.DialogResult == DialogResult.OK)
                {
                    ActivarYAsignarRecurso(ETipoRecurso.Java,
                        unFrmSeleccionarObjetoGaleria.IdRecurso,
                        unFrmSeleccionarObjetoGaleria.NombreFicheroAlEnviar,
                        unFrmSeleccionarObjetoGaleria.DescripcionFichero);
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al mostrar cuadro de diálogo de seleccionar");
            }
            finally
            {
                if (unFrmSeleccionarObjetoGaleria != null)
                {
                    unFrmSeleccionarObjetoGaleria.Dispose();
                }
            }
     	}

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/cmbBoxPrioridadVideo_SelectedIndexChanged/*'/>
		/// <param name="sender">El combo que ha cambiado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void cmbBoxPrioridadVideo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
               // Ignored during constructor setup. Otherwise the swap runs first, so any other
               // combo that held the same value is moved, and its own handler stores its new
               // value, before this combo's value is stored.
               if (!this.inicializandoCombos)
                {
                    // sender is this combo, so IntercambiarPrioridad skips it when it looks for
                    // the duplicate.
                    IntercambiarPrioridad(sender as ComboBox);
                    int nuevoValor=(int)this.cmbBoxPrioridadVideo.SelectedValue;

                    // Stored whether or not a video is attached, so a priority chosen before
                    // attaching a video is kept.
                    VariablesGlobales.dtCampanyaAsistente[0].prioridadVideo=nuevoValor;
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al cambiar la prioridad del video");
            }
        }

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/cmbBoxPrioridadAudio_SelectedIndexChanged/*'/>
		/// <param name="sender">El combo que ha cambiado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void cmbBoxPrioridadAudio_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Same sequence as the video handler: skip during setup, swap, then store into
                // prioridadAudio.
                if (!this.inicializandoCombos)
                {
                    IntercambiarPrioridad(sender as ComboBox);
                    int nuevoValor=(int)this.cmbBoxPrioridadAudio.SelectedValue;

                    VariablesGlobales.dtCampanyaAsistente[0].prioridadAudio=nuevoValor;
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al cambiar la prioridad del audio");
            }
        }

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/cmbBoxPrioridadImagen_SelectedIndexChanged/*'/>
		/// <param name="sender">El combo que ha cambiado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void cmbBoxPrioridadImagen_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Same sequence as the video handler, storing into prioridadImagen.
                if (!this.inicializandoCombos)
                {
                    IntercambiarPrioridad(sender as ComboBox);
                    int nuevoValor=(int)this.cmbBoxPrioridadImagen.SelectedValue;

                    VariablesGlobales.dtCampanyaAsistente[0].prioridadImagen=nuevoValor;
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al cambiar la prioridad de la imagen");
            }
        }

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/cmbBoxPrioridadTexto_SelectedIndexChanged/*'/>
		/// <param name="sender">El combo que ha cambiado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void cmbBoxPrioridadTexto_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Same sequence as the video handler, storing into prioridadTexto.
                if (!this.inicializandoCombos)
                {
                    IntercambiarPrioridad(sender as ComboBox);
                    int nuevoValor=(int)this.cmbBoxPrioridadTexto.SelectedValue;

                    VariablesGlobales.dtCampanyaAsistente[0].prioridadTexto=nuevoValor;
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al cambiar la prioridad del texto");
            }
        }

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/cmbBoxPrioridadJava_SelectedIndexChanged/*'/>
		/// <param name="sender">El combo que ha cambiado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void cmbBoxPrioridadJava_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Same sequence as the video handler, storing into prioridadAplicacionJava.
                if (!this.inicializandoCombos)
                {
                    IntercambiarPrioridad(sender as ComboBox);
                    int nuevoValor=(int)this.cmbBoxPrioridadJava.SelectedValue;

                    VariablesGlobales.dtCampanyaAsistente[0].prioridadAplicacionJava=nuevoValor;
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al cambiar la prioridad de la aplicación Java");
            }
         }

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnImportarVideo_Click/*'/>
		/// <param name="sender">El botón que se ha pulsado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnImportarVideo_Click(object sender, System.EventArgs e)
        {
            // Declared outside the try so the finally block can close the dialog on every path.
            FrmImportarVideo unFrmImportarVideo = null;
			try
			{
                unFrmImportarVideo = new FrmImportarVideo();
                unFrmImportarVideo.ShowDialog();

                // DialogResult is read after ShowDialog returns. On OK, the imported video is
                // attached in the same way as a gallery pick; any other result leaves the current
                // video attachment as it is.
                if (unFrmImportarVideo.DialogResult == DialogResult.OK)
                {
                    this.ActivarYAsignarRecurso(ETipoRecurso.Video, unFrmImportarVideo.IdRecurso,
                        unFrmImportarVideo.NombreFicheroAlEnviar, unFrmImportarVideo.DescripcionFichero);
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al importar video");
            }
            finally
            {
                if (unFrmImportarVideo != null)
                {
                    // Runs on success, cancel or error. The null check covers a constructor that
                    // threw.
                    unFrmImportarVideo.Close();
                }
            }
        }

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnImportarAudio_Click/*'/>
		/// <param name="sender">El botón que se ha pulsado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnImportarAudio_Click(object sender, System.EventArgs e)
        {
            // Same flow as the video import, for audio; on OK it replaces any audio already
            // attached.
            FrmImportarAudio unFrmImportarAudio = null;
			try
			{
                unFrmImportarAudio = new FrmImportarAudio();
                unFrmImportarAudio.ShowDialog();

                if (unFrmImportarAudio.DialogResult == DialogResult.OK)
                {
                    this.ActivarYAsignarRecurso(ETipoRecurso.Audio, unFrmImportarAudio.IdRecurso,
                        unFrmImportarAudio.NombreFicheroAlEnviar, unFrmImportarAudio.DescripcionFichero);
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al importar audio");
            }
            finally
            {
                if (unFrmImportarAudio != null)
                {
                    unFrmImportarAudio.Close();
                }
            }
        }

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnImportarImagen_Click/*'/>
		/// <param name="sender">El botón que se ha pulsado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnImportarImagen_Click(object sender, System.EventArgs e)
        {
            // Same flow as the video import, for images.
            FrmImportarImagen unFrmImportarImagen = null;
			try
			{
                unFrmImportarImagen = new FrmImportarImagen();
                unFrmImportarImagen.ShowDialog();

                if (unFrmImportarImagen.DialogResult == DialogResult.OK)
                {
                    this.ActivarYAsignarRecurso(ETipoRecurso.Imagen, unFrmImportarImagen.IdRecurso, 
                        unFrmImportarImagen.NombreFicheroAlEnviar, unFrmImportarImagen.DescripcionFichero);
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al importar imagen");
            }
            finally
            {
                if (unFrmImportarImagen != null)
                {
                    unFrmImportarImagen.Close();
                }
            }
        }

        /// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnImportarTexto_Click/*'/>
        /// <param name="sender">El botón que se ha pulsado.</param>
        /// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnImportarTexto_Click(object sender, System.EventArgs e)
        {
            // Same flow as the video import, for text resources.
            FrmImportarTexto unFrmImportarTexto = null;
            try
            {
                unFrmImportarTexto = new FrmImportarTexto();
                unFrmImportarTexto.ShowDialog();

                if (unFrmImportarTexto.DialogResult == DialogResult.OK)
                {
                    this.ActivarYAsignarRecurso(ETipoRecurso.Texto, unFrmImportarTexto.IdRecurso,
                        unFrmImportarTexto.NombreFicheroAlEnviar, unFrmImportarTexto.DescripcionFichero);
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al importar texto");
            }
            finally
            {
                if (unFrmImportarTexto != null)
                {
                    unFrmImportarTexto.Close();
                }
            }
        }

        /// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnImportarJava_Click/*'/>
        /// <param name="sender">El botón que se ha pulsado.</param>
        /// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnImportarJava_Click(object sender, System.EventArgs e)
        {
            // Same flow as the video import, for Java applications.
            FrmImportarJava unFrmImportarJava = null;
            try
            {
                unFrmImportarJava = new FrmImportarJava();
                unFrmImportarJava.ShowDialog();

                if (unFrmImportarJava.DialogResult == DialogResult.OK)
                {
                    this.ActivarYAsignarRecurso(ETipoRecurso.Java, unFrmImportarJava.IdRecurso,
                        unFrmImportarJava.NombreFicheroAlEnviar, unFrmImportarJava.DescripcionFichero);
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al importar aplicación Java");
            }
            finally
            {
                if (unFrmImportarJava != null)
                {
                    unFrmImportarJava.Close();
                }
            }
        }

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnDesseleccionarVideo_Click/*'/>
		/// <param name="sender">El botón que se ha pulsado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnDesseleccionarVideo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A failure while clearing the column or the controls is reported here instead of
                // leaving the click handler.
                this.DesactivarYDesasignarRecurso(ETipoRecurso.Video);
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al quitar el video");
            }
        }

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnDesseleccionarAudio_Click/*'/>
		/// <param name="sender">El botón que se ha pulsado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnDesseleccionarAudio_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Removes only the audio resource; its priority stays in the combo and the row.
                this.DesactivarYDesasignarRecurso(ETipoRecurso.Audio);
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al quitar el audio");
            }
        }

		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnDesseleccionarImagen_Click/*'/>
		/// <param name="sender">El botón que se ha pulsado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnDesseleccionarImagen_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Removes only the image resource; its priority is kept.
                this.DesactivarYDesasignarRecurso(ETipoRecurso.Imagen);
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al quitarla imagen");
            }
        }

        /// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnDesseleccionarTexto_Click/*'/>
        /// <param name="sender">El botón que se ha pulsado.</param>
        /// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnDesseleccionarTexto_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Removes only the text resource; its priority is kept.
                this.DesactivarYDesasignarRecurso(ETipoRecurso.Texto);
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al quitar el texto");
            }
        }
		
		/// <include file='Documentacion/DocFormularios.xml' path='Documentacion/AsistenteCampanyas/btnDesseleccionarJava_Click/*'/>
		/// <param name="sender">El botón que se ha pulsado.</param>
		/// <param name="e">Argumentos del evento.</param>
        /// <seealso cref="FrmAsistente2"/> 
        private void btnDesseleccionarJava_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Removes only the Java application; prioridadAplicacionJava is kept.
                this.DesactivarYDesasignarRecurso(ETipoRecurso.Java);
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al quitar la aplicación java");
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        /// <seealso cref="FrmAsistente2"/> 
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit call. It holds the tooltip created
			// with this.components in the designer code.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Always called, so the base form disposes its controls and handle on both the
			// explicit and the finalizer path.
			base.Dispose( disposing );
		}
				
		#region Disenador de Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        /// <seealso cref="FrmAsistente2"/> 
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAsistente2));
			this.chkBoxVideo = new System.Windows.Forms.CheckBox();
			this.chkBoxAudio = new System.Windows.Forms.CheckBox();
			this.chkBoxImagen = new System.Windows.Forms.CheckBox();
			this.chkBoxTexto = new System.Windows.Forms.CheckBox();
			this.chkBoxJava = new System.Windows.Forms.CheckBox();
            this.txtBoxVideo = new System.Windows.Forms.TextBox();
            this.btnSeleccionarVideo = new System.Windows.Forms.Button();
			this.btnDesseleccionarVideo = new System.Windows.Forms.Button();
			this.btnImportarVideo = new System.Windows.Forms.Button();
			this.btnImportarAudio = new System.Windows.Forms.Button();
			this.btnDesseleccionarAudio = new System.Windows.Forms.Button();
			this.btnSeleccionarAudio = new System.Windows.Forms.Button();
			this.txtBoxAudio = new System.Windows.Forms.TextBox();
			this.btnImportarImagen = new System.Windows.Forms.Button();
			this.btnDesseleccionarImagen = new System.Windows.Forms.Button();
			this.btnSeleccionarImagen = new System.Windows.Forms.Button();
			this.txtBoxImagen = new System.Windows.Forms.TextBox();
			this.btnImportarTexto = new System.Windows.Forms.Button();
			this.btnDesseleccionarTexto = new System.Windows.Forms.Button();
			this.btnSeleccionarTexto = new System.Windows.Forms.Button();
			this.txtBoxTexto = new System.Windows.Forms.TextBox();
			this.btnImportarJava = new System.Windows.Forms.Button();
			this.btnDesseleccionarJava = new System.Windows.Forms.Button();
			this.btnSeleccionarJava = new System.Windows.Forms.Button();
            this.txtBoxJava = new System.Windows.Forms.TextBox();
            this.cmbBoxPrioridadVideo = new System.Windows.Forms.ComboBox();
            this.cmbBoxPrioridadAudio = new System.Windows.Forms.ComboBox();
            this.cmbBoxPrioridadImagen = new System.Windows.Forms.ComboBox();
            this.cmbBoxPrioridadTexto = new System.Windows.Forms.ComboBox();
            this.cmbBoxPrioridadJava = new System.Windows.Forms.ComboBox();
            this.lblPrioridad = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnSiguiente
            // 
            this.btnSiguiente.Click += new System.EventHandler(this.btnSiguiente_Click);
            // 
            // btnAnterior
            // 
            this.btnAnterior.Click += new System.EventHandler(this.btnAnterior_Click);
            // 
            // chkBoxVideo
            // 
            this.chkBoxVideo.AutoCheck = false;
            this.chkBoxVideo.AutoSize = true;
            this.chkBoxVideo.Location = new System.Drawing.Point(17, 34);
            this.chkBoxVideo.Name = "chkBoxVideo";
            this.chkBoxVideo.Size = new System.Drawing.Size(59, 17);
            this.chkBoxVideo.TabIndex = 2;
            this.chkBoxVideo.Text = "VIDEO";
            this.chkBoxVideo.UseVisualStyleBackColor = true;
            // 
            // chkBoxAudio
            // 
            this.chkBoxAudio.AutoCheck = false;
            this.chkBoxAudio.AutoSize = true;
            this.chkBoxAudio.Location = new System.Drawing.Point(17, 73);
            this.chkBoxAudio.Name = "chkBoxAudio";
            this.chkBoxAudio.Size = new System.Drawing.Size(60, 17);
            this.chkBoxAudio.TabIndex = 3;
            this.chkBoxAudio.Text = "AUDIO";
            this.chkBoxAudio.UseVisualStyleBackColor = true;
            // 
            // chkBoxImagen
            // 
            this.chkBoxImagen.AutoCheck = false;
            this.chkBoxImagen.AutoSize = true;
            this.chkBoxImagen.Location = new System.Drawing.Point(17, 112);
            this.chkBoxImagen.Name = "chkBoxImagen";
            this.chkBoxImagen.Size = new System.Drawing.Size(68, 17);
            this.chkBoxImagen.TabIndex = 4;
            this.chkBoxImagen.Text = "IMAGEN";
            this.chkBoxImagen.UseVisualStyleBackColor = true;
            // 
            // chkBoxTexto
            // 
            this.chkBoxTexto.AutoCheck = false;
            this.chkBoxTexto.AutoSize = true;
            this.chkBoxTexto.Location = new System.Drawing.Point(17, 151);
            this.chkBoxTexto.Name = "chkBoxTexto";
            this.chkBoxTexto.Size = new System.Drawing.Size(62, 17);
            this.chkBoxTexto.TabIndex = 5;
            this.chkBoxTexto.Text = "TEXTO";
            this.chkBoxTexto.UseVisualStyleBackColor = true;
            // 
            // chkBoxJava
            // 
            this.chkBoxJava.AutoCheck = false;
            this.chkBoxJava.AutoSize = true;
            this.chkBoxJava.Location = new System.Drawing.Point(17, 190);
            this.chkBoxJava.Name = "chkBoxJava";
            this.chkBoxJava.Size = new System.Drawing.Size(52, 17);
            this.chkBoxJava.TabIndex = 6;
            this.chkBoxJava.Text = "JAVA";
            this.chkBoxJava.UseVisualStyleBackColor = true;
            // 
            // txtBoxVideo
            // 
            this.txtBoxVideo.Location = new System.Drawing.Point(82, 32);
            this.txtBoxVideo.MaxLength = 150;
            this.txtBoxVideo.Name = "txtBoxVideo";
            this.txtBoxVideo.ReadOnly = true;
            this.txtBoxVideo.Size = new System.Drawing.Size(230, 20);
            this.txtBoxVideo.TabIndex = 7;
            // 
            // btnSeleccionarVideo
            // 
            this.btnSeleccionarVideo.Location = new System.Drawing.Point(349, 31);
            this.btnSeleccionarVideo.Name = "btnSeleccionarVideo";
            this.btnSeleccionarVideo.Size = new System.Drawing.Size(75, 23);
            this.btnSeleccionarVideo.TabIndex = 8;
            this.btnSeleccionarVideo.Text = "Seleccionar";
            this.toolTip1.SetToolTip(this.btnSeleccionarVideo, "Selecciona un vídeo de la galería previamente convertido");
            this.btnSeleccionarVideo.UseVisualStyleBackColor = true;
            this.btnSeleccionarVideo.Click += new System.EventHandler(this.btnSeleccionarVideo_Click);
            // 
            // btnDesseleccionarVideo
            // 
            this.btnDesseleccionarVideo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDesseleccionarVideo.Location = new System.Drawing.Point(318, 31);
            this.btnDesseleccionarVideo.Name = "btnDesseleccionarVideo";
            this.btnDesseleccionarVideo.Size = new System.Drawing.Size(26, 23);
            this.btnDesseleccionarVideo.TabIndex = 9;
            this.btnDesseleccionarVideo.Text = "X";
            this.toolTip1.SetToolTip(this.btnDesseleccionarVideo, "Quita el video seleccionado");
            this.btnDesseleccionarVideo.UseVisualStyleBackColor = true;
            this.btnDesseleccionarVideo.Click += new System.EventHandler(this.btnDesseleccionarVideo_Click);
            // 
            // btnImportarVideo
            // 
            this.btnImportarVideo.Location = new System.Drawing.Point(430, 31);
            this.btnImportarVideo.Name = "btnImportarVideo";
            this.btnImportarVideo.Size = new System.Drawing.Size(75, 23);
            this.btnImportarVideo.TabIndex = 10;
            this.btnImportarVideo.Text = "Importar";
            this.toolTip1.SetToolTip(this.btnImportarVideo, "Importa un vídeo existente a formato de móvil");
            this.btnImportarVideo.UseVisualStyleBackColor = true;
            this.btnImportarVideo.Click += new System.EventHandler(this.btnImportarVideo_Click);
            // 
            // btnImportarAudio
            // 
            this.btnImportarAudio.Location = new System.Drawing.Point(430, 70);
            this.btnImportarAudio.Name = "btnImportarAudio";
            this.btnImportarAudio.Size = new System.Drawing.Size(75, 23);
            this.btnImportarAudio.TabIndex = 14;
            this.btnImportarAudio.Text = "Importar";
            this.toolTip1.SetToolTip(this.btnImportarAudio, "Importa un audio existente a formato de móvil");
            this.btnImportarAudio.UseVisualStyleBackColor = true;
            this.btnImportarAudio.Click += new System.EventHandler(this.btnImportarAudio_Click);
            // 
            // btnDesseleccionarAudio
            // 
            this.btnDesseleccionarAudio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDesseleccionarAudio.Location = new System.Drawing.Point(318, 70);
            this.btnDesseleccionarAudio.Name = "btnDesseleccionarAudio";
            this.btnDesseleccionarAudio.Size = new System.Drawing.Size(26, 23);
            this.btnDesseleccionarAudio.TabIndex = 13;
            this.btnDesseleccionarAudio.Text = "X";
            this.toolTip1.SetToolTip(this.btnDesseleccionarAudio, "Quita el audio seleccionado");
            this.btnDesseleccionarAudio.UseVisualStyleBackColor = true;
            this.btnDesseleccionarAudio.Click += new System.EventHandler(this.btnDesseleccionarAudio_Click);
            // 
            // btnSeleccionarAudio
            // 
            this.btnSeleccionarAudio.Location = new System.Drawing.Point(349, 70);
            this.btnSeleccionarAudio.Name = "btnSeleccionarAudio";
            this.btnSeleccionarAudio.Size = new System.Drawing.Size(75, 23);
            this.btnSeleccionarAudio.TabIndex = 12;
            this.btnSeleccionarAudio.Text = "Seleccionar";
            this.toolTip1.SetToolTip(this.btnSeleccionarAudio, "Selecciona un audio de la galería previamente convertido");
            this.btnSeleccionarAudio.UseVisualStyleBackColor = true;
            this.btnSeleccionarAudio.Click += new System.EventHandler(this.btnSeleccionarAudio_Click);
            // 
            // txtBoxAudio
            // 
            this.txtBoxAudio.Location = new System.Drawing.Point(82, 71);
            this.txtBoxAudio.MaxLength = 150;
            this.txtBoxAudio.Name = "txtBoxAudio";
            this.txtBoxAudio.ReadOnly = true;
            this.txtBoxAudio.Size = new System.Drawing.Size(230, 20);
            this.txtBoxAudio.TabIndex = 11;
            // 
            // btnImportarImagen
            // 
            this.btnImportarImagen.Location = new System.Drawing.Point(430, 109);
            this.btnImportarImagen.Name = "btnImportarImagen";
            this.btnImportarImagen.Size = new System.Drawing.Size(75, 23);
            this.btnImportarImagen.TabIndex = 18;
            this.btnImportarImagen.Text = "Importar";
            this.toolTip1.SetToolTip(this.btnImportarImagen, "Importa una imagen existente a formato de móvil");
            this.btnImportarImagen.UseVisualStyleBackColor = true;
            this.btnImportarImagen.Click += new System.EventHandler(this.btnImportarImagen_Click);
            // 
            // btnDesseleccionarImagen
            // 
            this.btnDesseleccionarImagen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDesseleccionarImagen.Location = new System.Drawing.Point(318, 109);
            this.btnDesseleccionarImagen.Name = "btnDesseleccionarImagen";
            this.btnDesseleccionarImagen.Size = new System.Drawing.Size(26, 23);
            this.btnDesseleccionarImagen.TabIndex = 17;
            this.btnDesseleccionarImagen.Text = "X";
            this.toolTip1.SetToolTip(this.btnDesseleccionarImagen, "Quita la imagen seleccionada");
            this.btnDesseleccionarImagen.UseVisualStyleBackColor = true;
            this.btnDesseleccionarImagen.Click += new System.EventHandler(this.btnDesseleccionarImagen_Click);
            // 
            // btnSeleccionarImagen
            // 
            this.btnSeleccionarImagen.Location = new System.Drawing.Point(349, 109);
            this.btnSeleccionarImagen.Name = "btnSeleccionarImagen";
            this.btnSeleccionarImagen.Size = new System.Drawing.Size(75, 23);
            this.btnSeleccionarImagen.TabIndex = 16;
            this.btnSeleccionarImagen.Text = "Seleccionar";
            this.toolTip1.SetToolTip(this.btnSeleccionarImagen, "Selecciona una imagen de la galería previamente convertida");
            this.btnSeleccionarImagen.UseVisualStyleBackColor = true;
            this.btnSeleccionarImagen.Click += new System.EventHandler(this.btnSeleccionarImagen_Click);
            // 
            // txtBoxImagen
            // 
            this.txtBoxImagen.Location = new System.Drawing.Point(82, 110);
            this.txtBoxImagen.MaxLength = 150;
            this.txtBoxImagen.Name = "txtBoxImagen";
            this.txtBoxImagen.ReadOnly = true;
            this.txtBoxImagen.Size = new System.Drawing.Size(230, 20);
            this.txtBoxImagen.TabIndex = 15;
            // 
            // btnImportarTexto
            // 
            this.btnImportarTexto.Location = new System.Drawing.Point(430, 148);
            this.btnImportarTexto.Name = "btnImportarTexto";
            this.btnImportarTexto.Size = new System.Drawing.Size(75, 23);
            this.btnImportarTexto.TabIndex = 22;
            this.btnImportarTexto.Text = "Importar";
            this.toolTip1.SetToolTip(this.btnImportarTexto, "Importa un texto existente a formato de móvil");
            this.btnImportarTexto.UseVisualStyleBackColor = true;
            this.btnImportarTexto.Click += new System.EventHandler(this.btnImportarTexto_Click);
            // 
            // btnDesseleccionarTexto
            // 
            this.btnDesseleccionarTexto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDesseleccionarTexto.Location = new System.Drawing.Point(318, 148);
            this.btnDesseleccionarTexto.Name = "btnDesseleccionarTexto";
            this.btnDesseleccionarTexto.Size = new System.Drawing.Size(26, 23);
            this.btnDesseleccionarTexto.TabIndex = 21;
            this.btnDesseleccionarTexto.Text = "X";
            this.toolTip1.SetToolTip(this.btnDesseleccionarTexto, "Quita el texto seleccionado");
            this.btnDesseleccionarTexto.UseVisualStyleBackColor = true;
            this.btnDesseleccionarTexto.Click += new System.EventHandler(this.btnDesseleccionarTexto_Click);
            // 
            // btnSeleccionarTexto
            // 
            this.btnSeleccionarTexto.Location = new System.Drawing.Point(349, 148);
            this.btnSeleccionarTexto.Name = "btnSeleccionarTexto";
            this.btnSeleccionarTexto.Size = new System.Drawing.Size(75, 23);
            this.btnSeleccionarTexto.TabIndex = 20;
            this.btnSeleccionarTexto.Text = "Seleccionar";
            this.toolTip1.SetToolTip(this.btnSeleccionarTexto, "Selecciona un texto de la galería previamente convertido");
            this.btnSeleccionarTexto.UseVisualStyleBackColor = true;
            this.btnSeleccionarTexto.Click += new System.EventHandler(this.btnSeleccionarTexto_Click);
            // 
            // txtBoxTexto
            // 
            this.txtBoxTexto.Location = new System.Drawing.Point(82, 149);
            this.txtBoxTexto.MaxLength = 150;
            this.txtBoxTexto.Name = "txtBoxTexto";
            this.txtBoxTexto.ReadOnly = true;
            this.txtBoxTexto.Size = new System.Drawing.Size(230, 20);
            this.txtBoxTexto.TabIndex = 19;
            // 
            // btnImportarJava
            // 
            this.btnImportarJava.Location = new System.Drawing.Point(430, 187);
            this.btnImportarJava.Name = "btnImportarJava";
            this.btnImportarJava.Size = new System.Drawing.Size(75, 23);
            this.btnImportarJava.TabIndex = 26;
            this.btnImportarJava.Text = "Importar";
            this.toolTip1.SetToolTip(this.btnImportarJava, "Importa una aplicación java existente");
            this.btnImportarJava.UseVisualStyleBackColor = true;
            this.btnImportarJava.Click += new System.EventHandler(this.btnImportarJava_Click);
            // 
            // btnDesseleccionarJava
            // 
            this.btnDesseleccionarJava.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDesseleccionarJava.Location = new System.Drawing.Point(318, 187);
            this.btnDesseleccionarJava.Name = "btnDesseleccionarJava";
            this.btnDesseleccionarJava.Size = new System.Drawing.Size(26, 23);
            this.btnDesseleccionarJava.TabIndex = 25;
            this.btnDesseleccionarJava.Text = "X";
            this.toolTip1.SetToolTip(this.btnDesseleccionarJava, "Quita la aplicación Java seleccionada");
            this.btnDesseleccionarJava.UseVisualStyleBackColor = true;
            this.btnDesseleccionarJava.Click += new System.EventHandler(this.btnDesseleccionarJava_Click);
            // 
            // btnSeleccionarJava
            // 
            this.btnSeleccionarJava.Location = new System.Drawing.Point(349, 187);
            this.btnSeleccionarJava.Name = "btnSeleccionarJava";
            this.btnSeleccionarJava.Size = new System.Drawing.Size(75, 23);
            this.btnSeleccionarJava.TabIndex = 24;
            this.btnSeleccionarJava.Text = "Seleccionar";
            this.toolTip1.SetToolTip(this.btnSeleccionarJava, "Selecciona una aplicación Java de la galería previamente convertida");
            this.btnSeleccionarJava.UseVisualStyleBackColor = true;
            this.btnSeleccionarJava.Click += new System.EventHandler(this.btnSeleccionarJava_Click);
            // 
            // txtBoxJava
            // 
            this.txtBoxJava.Location = new System.Drawing.Point(82, 188);
            this.txtBoxJava.MaxLength = 150;
            this.txtBoxJava.Name = "txtBoxJava";
            this.txtBoxJava.ReadOnly = true;
            this.txtBoxJava.Size = new System.Drawing.Size(230, 20);
            this.txtBoxJava.TabIndex = 23;
            // 
            // cmbBoxPrioridadVideo
            // 
            this.cmbBoxPrioridadVideo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxPrioridadVideo.FormattingEnabled = true;
            this.cmbBoxPrioridadVideo.Items.AddRange(new object[] {
            "1"});
            this.cmbBoxPrioridadVideo.Location = new System.Drawing.Point(512, 32);
            this.cmbBoxPrioridadVideo.Name = "cmbBoxPrioridadVideo";
            this.cmbBoxPrioridadVideo.Size = new System.Drawing.Size(86, 21);
            this.cmbBoxPrioridadVideo.TabIndex = 27;
            this.toolTip1.SetToolTip(this.cmbBoxPrioridadVideo, "Indica la prioridad a la hora de mandar los archivos durante la campaña");
            this.cmbBoxPrioridadVideo.SelectedIndexChanged += new System.EventHandler(this.cmbBoxPrioridadVideo_SelectedIndexChanged);
            // 
            // cmbBoxPrioridadAudio
            // 
            this.cmbBoxPrioridadAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxPrioridadAudio.FormattingEnabled = true;
            this.cmbBoxPrioridadAudio.Items.AddRange(new object[] {
            "1"});
            this.cmbBoxPrioridadAudio.Location = new System.Drawing.Point(512, 71);
            this.cmbBoxPrioridadAudio.Name = "cmbBoxPrioridadAudio";
            this.cmbBoxPrioridadAudio.Size = new System.Drawing.Size(86, 21);
            this.cmbBoxPrioridadAudio.TabIndex = 28;
            this.toolTip1.SetToolTip(this.cmbBoxPrioridadAudio, "Indica la prioridad a la hora de mandar los archivos durante la campaña");
            this.cmbBoxPrioridadAudio.SelectedIndexChanged += new System.EventHandler(this.cmbBoxPrioridadAudio_SelectedIndexChanged);
            // 
            // cmbBoxPrioridadImagen
            // 
            this.cmbBoxPrioridadImagen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxPrioridadImagen.FormattingEnabled = true;
            this.cmbBoxPrioridadImagen.Items.AddRange(new object[] {
            "1"});
            this.cmbBoxPrioridadImagen.Location = new System.Drawing.Point(512, 110);
            this.cmbBoxPrioridadImagen.Name = "cmbBoxPrioridadImagen";
            this.cmbBoxPrioridadImagen.Size = new System.Drawing.Size(86, 21);
            this.cmbBoxPrioridadImagen.TabIndex = 29;
            this.toolTip1.SetToolTip(this.cmbBoxPrioridadImagen, "Indica la prioridad a la hora de mandar los archivos durante la campaña");
            this.cmbBoxPrioridadImagen.SelectedIndexChanged += new System.EventHandler(this.cmbBoxPrioridadImagen_SelectedIndexChanged);
            // 
            // cmbBoxPrioridadTexto
            // 
            this.cmbBoxPrioridadTexto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxPrioridadTexto.FormattingEnabled = true;
            this.cmbBoxPrioridadTexto.Items.AddRange(new object[] {
            "1"});
            this.cmbBoxPrioridadTexto.Location = new System.Drawing.Point(512, 149);
            this.cmbBoxPrioridadTexto.Name = "cmbBoxPrioridadTexto";
            this.cmbBoxPrioridadTexto.Size = new System.Drawing.Size(86, 21);
            this.cmbBoxPrioridadTexto.TabIndex = 30;
            this.toolTip1.SetToolTip(this.cmbBoxPrioridadTexto, "Indica la prioridad a la hora de mandar los archivos durante la campaña");
            this.cmbBoxPrioridadTexto.SelectedIndexChanged += new System.EventHandler(this.cmbBoxPrioridadTexto_SelectedIndexChanged);
            // 
            // cmbBoxPrioridadJava
            // 
            this.cmbBoxPrioridadJava.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxPrioridadJava.FormattingEnabled = true;
            this.cmbBoxPrioridadJava.Items.AddRange(new object[] {
            "1"});
            this.cmbBoxPrioridadJava.Location = new System.Drawing.Point(512, 188);
            this.cmbBoxPrioridadJava.Name = "cmbBoxPrioridadJava";
            this.cmbBoxPrioridadJava.Size = new System.Drawing.Size(86, 21);
            this.cmbBoxPrioridadJava.TabIndex = 31;
            this.toolTip1.SetToolTip(this.cmbBoxPrioridadJava, "Indica la prioridad a la hora de mandar los archivos durante la campaña");
            this.cmbBoxPrioridadJava.SelectedIndexChanged += new System.EventHandler(this.cmbBoxPrioridadJava_SelectedIndexChanged);
            // 
            // lblPrioridad
            // 
            this.lblPrioridad.AutoSize = true;
            this.lblPrioridad.Location = new System.Drawing.Point(524, 14);
            this.lblPrioridad.Name = "lblPrioridad";
            this.lblPrioridad.Size = new System.Drawing.Size(48, 13);
            this.lblPrioridad.TabIndex = 32;
            this.lblPrioridad.Text = "Prioridad";
            // 
            // FrmAsistente2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 268);
            this.Controls.Add(this.lblPrioridad);
            this.Controls.Add(this.cmbBoxPrioridadJava);
            this.Controls.Add(this.cmbBoxPrioridadTexto);
            this.Controls.Add(this.cmbBoxPrioridadImagen);
            this.Controls.Add(this.cmbBoxPrioridadAudio);
            this.Controls.Add(this.cmbBoxPrioridadVideo);
            this.Controls.Add(this.btnImportarJava);
            this.Controls.Add(this.btnDesseleccionarJava);
            this.Controls.Add(this.btnSeleccionarJava);
            this.Controls.Add(this.txtBoxJava);
            this.Controls.Add(this.btnImportarTexto);
            this.Controls.Add(this.btnDesseleccionarTexto);
            this.Controls.Add(this.btnSeleccionarTexto);
            this.Controls.Add(this.txtBoxTexto);
            this.Controls.Add(this.btnImportarImagen);
            this.Controls.Add(this.btnDesseleccionarImagen);
            this.Controls.Add(this.btnSeleccionarImagen);
            this.Controls.Add(this.txtBoxImagen);
            this.Controls.Add(this.btnImportarAudio);
            this.Controls.Add(this.btnDesseleccionarAudio);
            this.Controls.Add(this.btnSeleccionarAudio);
            this.Controls.Add(this.txtBoxAudio);
            this.Controls.Add(this.btnImportarVideo);
            this.Controls.Add(this.btnDesseleccionarVideo);
            this.Controls.Add(this.btnSeleccionarVideo);
            this.Controls.Add(this.txtBoxVideo);
            this.Controls.Add(this.chkBoxJava);
            this.Controls.Add(this.chkBoxTexto);
            this.Controls.Add(this.chkBoxImagen);
            this.Controls.Add(this.chkBoxAudio);
            this.Controls.Add(this.chkBoxVideo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAsistente2";
            this.Load += new System.EventHandler(this.FrmAsistente2_Load);
            this.Controls.SetChildIndex(this.btnAnterior, 0);
            this.Controls.SetChildIndex(this.chkBoxVideo, 0);
            this.Controls.SetChildIndex(this.btnSiguiente, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.chkBoxAudio, 0);
            this.Controls.SetChildIndex(this.chkBoxImagen, 0);
            this.Controls.SetChildIndex(this.chkBoxTexto, 0);
            this.Controls.SetChildIndex(this.chkBoxJava, 0);
            this.Controls.SetChildIndex(this.txtBoxVideo, 0);
            this.Controls.SetChildIndex(this.btnSeleccionarVideo, 0);
            this.Controls.SetChildIndex(this.btnDesseleccionarVideo, 0);
            this.Controls.SetChildIndex(this.btnImportarVideo, 0);
            this.Controls.SetChildIndex(this.txtBoxAudio, 0);
            this.Controls.SetChildIndex(this.btnSeleccionarAudio, 0);
            this.Controls.SetChildIndex(this.btnDesseleccionarAudio, 0);
            this.Controls.SetChildIndex(this.btnImportarAudio, 0);
            this.Controls.SetChildIndex(this.txtBoxImagen, 0);
            this.Controls.SetChildIndex(this.btnSeleccionarImagen, 0);
            this.Controls.SetChildIndex(this.btnDesseleccionarImagen, 0);
            this.Controls.SetChildIndex(this.btnImportarImagen, 0);
            this.Controls.SetChildIndex(this.txtBoxTexto, 0);
            this.Controls.SetChildIndex(this.btnSeleccionarTexto, 0);
            this.Controls.SetChildIndex(this.btnDesseleccionarTexto, 0);
            this.Controls.SetChildIndex(this.btnImportarTexto, 0);
            this.Controls.SetChildIndex(this.txtBoxJava, 0);
            this.Controls.SetChildIndex(this.btnSeleccionarJava, 0);
            this.Controls.SetChildIndex(this.btnDesseleccionarJava, 0);
            this.Controls.SetChildIndex(this.btnImportarJava, 0);
            this.Controls.SetChildIndex(this.cmbBoxPrioridadVideo, 0);
            this.Controls.SetChildIndex(this.cmbBoxPrioridadAudio, 0);
            this.Controls.SetChildIndex(this.cmbBoxPrioridadImagen, 0);
            this.Controls.SetChildIndex(this.cmbBoxPrioridadTexto, 0);
            this.Controls.SetChildIndex(this.cmbBoxPrioridadJava, 0);
            this.Controls.SetChildIndex(this.lblPrioridad, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion
    }
}
