/*
 * Runs one campaign send at a time and, in network mode, keeps the local database in step with a
 * central web service. Empezar loads the next campaign row through taCampanya, turns its
 * prioritised resources into a list of files with CrearListaObjetosEnvioCampanya, and starts an
 * EnvioCampanya. That send's end and error events come back through Invoke to HacerClickBotones,
 * which stops it and, while enMarcha is true, starts the next campaign. Three timers drive the
 * rest: one refreshes the counters, one keeps retrying Empezar while no campaign is running, and
 * one runs SincronizarConZalleDexCentral. Closing with the window button only hides the form to
 * the tray, while the menu exit, the updater launch and any close not started by the user really
 * close it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using ZalleDexCore;
using RalmeTec.Datasets;
using RalmeTec.Datasets.DsEmpezarCampanyaTableAdapters;
using RalmeTec.Datasets.DsProgresoCampanyaTableAdapters;
using RalmeTec.Formularios.AsistenteCampanyas;
using RalmeTec.SWZalleDexRed;
using RalmeTec.SWZalleDexNoReg;
using ActualizadorZalleDex.SWActualizacion;
using RalmeTec.Formularios.ConfigurarAutonomo;

using System.Reflection;
using System.Xml;
using System.Xml.XPath;

namespace RalmeTec.Formularios
{
    /// <summary>
    /// Implements IActualizable through ActualizarContenidoCampanyas, which reloads the queued
    /// campaign and shows failures in a dialog instead of throwing.
    /// </summary>
    public class FrmPrincipal : Form, IActualizable
    {
        /// <summary>
        /// Autonomo allows local campaign creation, while EnRed disables it and turns on the
        /// periodic sync; EstablecerEstadoFormulario applies the difference.
        /// </summary>
        public enum EFuncionamientoZalleDex {Autonomo, EnRed };
        /// <summary>
        /// Matches HacerClickBotones so send events can be marshalled with Invoke; the flags say
        /// whether to start, whether to stop, and whether stopping must also call PararCampanya on
        /// the send.
        /// </summary>
        private delegate void HacerClickBotonesDelegate(object sender, Boolean empezar, Boolean terminar, Boolean pararCampanya);

        /// <summary>
        /// The send in progress, or null when there is none; Empezar sets it, Parar clears it, and
        /// FrmPrincipal_FormClosed stops it if it is still set.
        /// </summary>
        private EnvioCampanya envioCampanyaActual;
        /// <summary>
        /// Row of the campaign treated as current; null when none is queued, which makes the
        /// counter timer show zeros.
        /// </summary>
        private DsEmpezarCampanya.CAMPANYARow drCampanyaActual;
        /// <summary>
        /// Created once in the constructor, so every Invoke from a send event reuses the same
        /// delegate instance.
        /// </summary>
        private HacerClickBotonesDelegate delegadoHacerClickBotones;
        /// <summary>
        /// Set by every Empezar and cleared only by the Parar button;
        /// envioCampanyaActual_FinCampanya passes it as the start flag, so a finished campaign is
        /// followed by the next one only while this is true.
        /// </summary>
        private Boolean enMarcha;
        /// <summary>
        /// Fixed at construction; it decides the menus, the window title and whether the sync timer
        /// runs.
        /// </summary>
        private EFuncionamientoZalleDex estadoFuncionamiento;
        /// <summary>
        /// Guards timerZalleDexRed_Tick so a tick arriving while a sync is still in progress does
        /// not start a second one.
        /// </summary>
        private Boolean haciendoComprobaciones;
        /// <summary>
        /// Tells FrmPrincipal_FormClosing that the close came from a menu or from the updater
        /// launch rather than the window button; it is reset after every closing attempt.
        /// </summary>
        private Boolean cerrandoDeMenu;
        /// <summary>
        /// Set only when the updater has been launched, so the closing handler then skips the exit
        /// confirmation.
        /// </summary>
        private Boolean actualizar;

        // Construye el formulario de forma sencilla
        public FrmPrincipal()
        {
            // Must run before EstablecerEstadoFormulario below, because that call sets menu items
            // and timers that the designer code creates.
            InitializeComponent();

            envioCampanyaActual = null;
            drCampanyaActual = null;
            delegadoHacerClickBotones = HacerClickBotones;
            enMarcha = false;
            estadoFuncionamiento = EFuncionamientoZalleDex.Autonomo;
            haciendoComprobaciones = false;

            // The parameterless constructor always starts in autonomous mode.
            EstablecerEstadoFormulario(estadoFuncionamiento);
            cerrandoDeMenu = false;
        }

        // Construye el formulario y establece el estado de funcionamiento que se le ha pasado
        public FrmPrincipal(EFuncionamientoZalleDex unEstado)
        {
            // Same set-up as the parameterless constructor, except that the caller picks the mode
            // before the menus and timers are configured.
            InitializeComponent();

            envioCampanyaActual = null;
            drCampanyaActual = null;
            delegadoHacerClickBotones = HacerClickBotones;
            enMarcha = false;
            estadoFuncionamiento = unEstado;
            haciendoComprobaciones = false;

            EstablecerEstadoFormulario(estadoFuncionamiento);
            cerrandoDeMenu = false;
        }

        // Construye un objeto EnvioCampanya usando el DataRow de campaña que se le pasa
        private EnvioCampanya CrearEnvioCampanya(DsEmpezarCampanya.CAMPANYARow drCampanya)
        {
            EnvioCampanya unaCampanya = null;
            List<EnvioCampanya.ObjetoEnviable> objetosAEnviar = null;

            // The file list is built first because the EnvioCampanya constructor takes it together
            // with the row's dates, retry counts and sender.
            objetosAEnviar = CrearListaObjetosEnvioCampanya(drCampanya);

            unaCampanya = new EnvioCampanya(drCampanya.idCampanya, drCampanya.fechaInicio,
                                                 drCampanya.fechaFin, objetosAEnviar,
                                                 drCampanya.intentosConexionDispositivo,
                                                 drCampanya.intentosConexionError, drCampanya.remitente);
            // Both timings are fixed here in milliseconds, 2000 (2 s) and 10000 (10 s), instead of
            // being read from the campaign row.
            unaCampanya.MsTiempoEsperaHiloQueEnviaComprobMasDispositivos = 2000;
            unaCampanya.MsTiempoMinimoEntreBusquedasDispositivos = 10000;

            return unaCampanya;
        }

        // Devuelve una lista con los objetos enviables que tiene la campaña que se le pasa
        private List<EnvioCampanya.ObjetoEnviable> CrearListaObjetosEnvioCampanya(DsEmpezarCampanya.CAMPANYARow drCampanya)
        {
            // Works like a selection sort over the five resource slots: each of the five passes
            // picks the lowest priority strictly above the one picked in the pass before, so files
            // enter the list in ascending priority. Example: video 2, audio 1, text 3, with no
            // image or Java, gives audio, then video, then text, then two empty passes. Only
            // priorities 1 to 5 can be picked, and when two slots share a priority only the first
            // in the order video, audio, image, text, Java is taken, because the next pass needs a
            // strictly higher value.
            Int32 prioridadEntreElegidos;
            Int32 prioridadActual;
            Int32 idRecursoActual;
            // The initial value is a placeholder; it is read only after some slot has set
            // idRecursoActual in the same pass.
            EnvioCampanya.TipoArchivoEnvio tipoArchivoActual = EnvioCampanya.TipoArchivoEnvio.video;

            List<EnvioCampanya.ObjetoEnviable> retorno = new List<EnvioCampanya.ObjetoEnviable>();
            DsEmpezarCampanya.OBJETO_ENVIABLEDataTable dtFormatos = new DsEmpezarCampanya.OBJETO_ENVIABLEDataTable();
            OBJETO_ENVIABLETableAdapter taFormatos = new OBJETO_ENVIABLETableAdapter();

            EnvioCampanya.ObjetoEnviable objetoActual = null;

            prioridadEntreElegidos = 0;
            // 6 means nothing has been picked yet, since a slot needs a priority below it; -1
            // marks a pass in which no slot was chosen.
            prioridadActual = 6;
            idRecursoActual = -1;

            // Saca los objetos enviables de cada recurso por orden de prioridad
            for (Int32 i = 0; i < 5; i++)
            {
                // Primero mira en la tabla de vídeos
                if (drCampanya["videoCampanya"] != DBNull.Value &&
                    drCampanya.prioridadVideo > prioridadEntreElegidos &&
                    drCampanya.prioridadVideo < prioridadActual)
                {
                    // Later checks in this pass replace the choice only with a strictly lower
                    // priority, so on a tie the slot checked first keeps it.
                    prioridadActual = drCampanya.prioridadVideo;
                    idRecursoActual = drCampanya.videoCampanya;
                    tipoArchivoActual = EnvioCampanya.TipoArchivoEnvio.video;
                }
                if (drCampanya["audioCampanya"] != DBNull.Value &&
                    drCampanya.prioridadAudio > prioridadEntreElegidos &&
                    drCampanya.prioridadAudio < prioridadActual)
                {
                    prioridadActual = drCampanya.prioridadAudio;
                    idRecursoActual = drCampanya.audioCampanya;
                    tipoArchivoActual = EnvioCampanya.TipoArchivoEnvio.audio;
                }
                if (drCampanya["imagenCampanya"] != DBNull.Value &&
                    drCampanya.prioridadImagen > prioridadEntreElegidos &&
                    drCampanya.prioridadImagen < prioridadActual)
                {
                    prioridadActual = drCampanya.prioridadImagen;
                    idRecursoActual = drCampanya.imagenCampanya;
                    tipoArchivoActual = EnvioCampanya.TipoArchivoEnvio.imagen;
                }
                if (drCampanya["textoCampanya"] != DBNull.Value &&
                    drCampanya.prioridadTexto > prioridadEntreElegidos &&
                    drCampanya.prioridadTexto < prioridadActual)
                {
                    prioridadActual = drCampanya.prioridadTexto;
                    idRecursoActual = drCampanya.textoCampanya;
                    tipoArchivoActual = EnvioCampanya.TipoArchivoEnvio.texto;
                }
                if (drCampanya["aplicacionJava"] != DBNull.Value &&
                    drCampanya.prioridadAplicacionJava > prioridadEntreElegidos &&
                    drCampanya.prioridadAplicacionJava < prioridadActual)
                {
                    prioridadActual = drCampanya.prioridadAplicacionJava;
                    idRecursoActual = drCampanya.aplicacionJava;
                    tipoArchivoActual = EnvioCampanya.TipoArchivoEnvio.aplicacionJava;
                }

                // Si hemos conseguido un recurso candidato buscamos sus posibles formatos
                if (idRecursoActual != -1)
                {
                    // Consigue los formatos del recurso actual según su tipo
                    switch (tipoArchivoActual)
                    {
                        case EnvioCampanya.TipoArchivoEnvio.video:
                            // The type saved with the choice decides which query loads that
                            // resource's format rows into dtFormatos.
                            taFormatos.FillByIdVideo(dtFormatos, idRecursoActual);
                        break;
                        case EnvioCampanya.TipoArchivoEnvio.audio:
                            taFormatos.FillByIdAudio(dtFormatos, idRecursoActual);
                        break;
                        case EnvioCampanya.TipoArchivoEnvio.imagen:
                            taFormatos.FillByIdImagen(dtFormatos, idRecursoActual);
                        break;
                        case EnvioCampanya.TipoArchivoEnvio.texto:
                            taFormatos.FillByIdTexto(dtFormatos, idRecursoActual);
                        break;
                        case EnvioCampanya.TipoArchivoEnvio.aplicacionJava:
                            taFormatos.FillByIdJava(dtFormatos, idRecursoActual);
                        break;
                        default:
                        throw new Exception("El tipo de objeto enviable " + tipoArchivoActual + " no está implementado para ser mandado en una campaña");
                    }

                    // Añade los objetos enviables a la lista de objetos a enviar
                    foreach (DsEmpezarCampanya.OBJETO_ENVIABLERow drFormatoActual in dtFormatos)
                    {
                        // One enviable object is made per stored format, so a video held in two
                        // formats adds two entries with the same idRecurso.
                        objetoActual = new EnvioCampanya.ObjetoEnviable();
                        objetoActual.extension = drFormatoActual.extension;
                        objetoActual.idRecurso = idRecursoActual;
                        switch (tipoArchivoActual)
                        {
                            case EnvioCampanya.TipoArchivoEnvio.aplicacionJava:
                                {
                                    // A Java resource stores its full path with the .jar extension
                                    // already in it (see the sync code), so only the file name
                                    // shown to the receiver gets the extension added.
                                    objetoActual.rutaFichero = drFormatoActual.rutaFichero;
                                    objetoActual.nombreArchivo = drFormatoActual.nombreFichero + ".jar";
                                    break;
                                }
                            default:
                                {
                                    // Other types store a base path without extension and each
                                    // format file sits beside it; for example base ...\promo with
                                    // extension 3gp gives ...\promo.3gp.
                                    objetoActual.rutaFichero = drFormatoActual.rutaFichero + "." + drFormatoActual.extension;
                                    objetoActual.nombreArchivo = drFormatoActual.nombreFichero + "." + drFormatoActual.extension;
                                    break;
                                }
                        }
                        objetoActual.tipoArchivo = tipoArchivoActual;
                        retorno.Add(objetoActual);
                    }
                }

                // Inicia las variables para la siguiente iteración
                idRecursoActual = -1;
                // The priority just used becomes the floor for the next pass; after an empty pass
                // the floor becomes 6, so every later pass also finds nothing.
                prioridadEntreElegidos = prioridadActual;
                prioridadActual = 6;
            }

            return retorno;
        }

        // Se encarga de actualizar el contenido de la campaña actual
        private void ActualizarCampanyaActual()
        {
            // taCampanya clears its table before each fill (set in the designer), so afterwards
            // the table holds only this query's result and row 0 is the campaign treated as
            // current; the current time is passed for both date parameters.
            taCampanya.FillBySiguienteCampanya(dsEmpezarCampanyas1.CAMPANYA, DateTime.Now, DateTime.Now);
            if (dsEmpezarCampanyas1.CAMPANYA.Rows.Count > 0)
            {
                // The row, the status label and the detail control are updated together so all
                // three name the same campaign.
                drCampanyaActual = dsEmpezarCampanyas1.CAMPANYA[0];
                lblCampanya.Text = drCampanyaActual.nombreCampanya;
                ctrCampanyaActual1.IdCampanya = dsEmpezarCampanyas1.CAMPANYA[0].idCampanya;
            }
            else
            {
                drCampanyaActual = null;
                lblCampanya.Text = "<ninguna>";
                // Id 0 is also the designer's starting value for this control and stands for no
                // campaign.
                ctrCampanyaActual1.IdCampanya = 0;
            }
        }

        // Se encarga de simular el click en los botones empezar y terminar
        private void HacerClickBotones(object sender, Boolean empezar, Boolean terminar, Boolean pararCampanya)
        {
            // Stopping runs before starting, so on a restart Parar has cleared envioCampanyaActual
            // before Empezar creates the next send.
            if (terminar)
            {
                // pararCampanya is false when the send itself reported its end or an error, so
                // PararCampanya is not called on it again.
                Parar(pararCampanya);
            }
            if (empezar)
            {
                Empezar();
            }
        }

        // Se encarga de abrir el programa de registro de ZalleDex
        private void AbrirProgramaRegistroZalleDex()
        {
            // Process.Start returns as soon as the program is launched, so the registration
            // program runs alongside this form.
            Process p = new Process();
            p.StartInfo.FileName = RalmeTec.Constantes.kRutasFicheros.kRutaProgramaRegistroZalleDex;
            p.Start();
        }

        // Empieza la campaña que está a la cola
        private void Empezar()
        {
            try
            {
                // Set before anything can fail, so even after an error the form stays in the
                // running state and the search timer keeps retrying.
                enMarcha = true;
                ActualizarCampanyaActual();
                btnParar.Enabled = true;
                btnEmpezar.Enabled = false;

                // Si no hay campaña entra en modo de espera, en caso contrario lanza la campaña
                if (drCampanyaActual == null)
                {
                    // With no campaign queued, the search timer calls Empezar again every 6000 ms
                    // until one appears.
                    if (!timerBuscaCampanyas.Enabled)
                    {
                        timerBuscaCampanyas.Enabled = true;
                    }
                }
                else
                {
                    // A campaign was found, so polling stops; it comes back on after an error here
                    // or when a later call finds nothing queued.
                    timerBuscaCampanyas.Enabled = false;
                    envioCampanyaActual = CrearEnvioCampanya(drCampanyaActual);
                    // The handlers are attached before EmpezarCampanya so an end or error raised
                    // during start-up is still seen.
                    envioCampanyaActual.FinCampanya += envioCampanyaActual_FinCampanya;
                    envioCampanyaActual.ErrorProducido += envioCampanyaActual_ErrorProducido;

                    // Asigna el envío actual a la ventana que muestra los datos en pantalla
                    ctrMostrarProgresoCampanya1.EnvioCampanya = envioCampanyaActual;

                    // The progress view has been given the send before it starts, so it can follow
                    // it from the first moment.
                    envioCampanyaActual.EmpezarCampanya();
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether in the query or in creating or starting the send, turns the
                // search timer on, so the next attempt comes 6000 ms later; the message stays in
                // the status bar until the counter timer clears it.
                timerBuscaCampanyas.Enabled = true;
                lblError.Text = "Error al empezar la campaña: " + ex.Message;
            }
        }

        // Detiene la campaña actual si es que la hay
        private void Parar(Boolean parandoCampanya)
        {
            try
            {
                // The buttons flip first so the form already shows the stopped state if a later
                // step throws.
                btnParar.Enabled = false;
                btnEmpezar.Enabled = true;

                if (envioCampanyaActual != null)
                {
                    try 
                    { 
                        // Errors from PararCampanya are swallowed so the reference below is still
                        // cleared and a new send can be created.
                        if (parandoCampanya)
                        {
                            envioCampanyaActual.PararCampanya();
                        }
                    }
                    catch 
                    { }
                    envioCampanyaActual = null;
                }

                // The refresh points ctrCampanyaActual1 at the next queued campaign, while the
                // lines after it clear the row and the label, so the counters drop to zero and the
                // next Empezar has to look the campaign up again.
                ActualizarCampanyaActual();
                // Stopping also ends polling; only Empezar turns it back on.
                timerBuscaCampanyas.Enabled = false;
                drCampanyaActual = null;
                lblCampanya.Text = "<ninguna>";
            }
            catch (Exception ex)
            {
                lblError.Text = "Error al parar la campaña actual: " + ex.Message;
            }
        }

        // Establece el estado del formulario según el estado actual de ZalleDex
        private void EstablecerEstadoFormulario(EFuncionamientoZalleDex unEstadoFunc)
        {
            // Each of the two modes sets the same four things: campaign creation, the network
            // menu, the window title and the sync timer.
            switch (unEstadoFunc)
            {
                case EFuncionamientoZalleDex.Autonomo:
                    {
                        nuevaCampañaToolStripMenuItem.Enabled = true;
                        toolStripMenuItem3.Visible = false;
                        configurarToolStripMenuItem.Visible = false;
                        this.Text = "ZalleDex - Instalación autónoma";
                        timerZalleDexRed.Enabled = false;
                        break;
                    }
                case EFuncionamientoZalleDex.EnRed:
                    {
                        // In network mode campaigns come from the central service, so creating
                        // them locally is disabled.
                        nuevaCampañaToolStripMenuItem.Enabled = false;
                        toolStripMenuItem3.Visible = true;
                        configurarToolStripMenuItem.Visible = true;
                        this.Text = "ZalleDex - Instalación en red";
                        // The setting is in seconds; for example 60 gives a 60000 ms interval,
                        // which replaces the designer's 180000.
                        timerZalleDexRed.Interval = Configuracion.SegundosComprobaciones * 1000;
                        timerZalleDexRed.Enabled = true;
                        break;
                    }
            }
        }

        // Se encarga de actualizar la instalación de zalledex contra el central
        private void SincronizarConZalleDexCentral()
        {
            // Pushes local results to the central web service, then pulls resources and campaigns
            // from it. The steps run in order: collect local terminals and contacts, send them,
            // copy missing resource files, reconcile local campaigns with central ones, add the
            // new ones, and finally save the campaign table, stopping and restarting a running
            // campaign around that save. It is called from a Windows Forms timer, so it runs on
            // the UI thread and the window does not respond while files download; any exception
            // ends the round and is shown by the tick handler.
            actualizacion unSW = null;
            DsActualizacionZalleDex dsActualizacion = null;
            DsActualizacionDesdeCentral dsCentral = null;
            String ruta = "";
            String rutaCompleta = "";
            int idRecursoLocal;
            Boolean estaCampanyaEnCurso = false;
            DsActualizacionZalleDex.CAMPANYARow candidatoCampanya = null;
            DsActualizacionDesdeCentral.CAMPANYARow drCampanyaActualizando = null;
            DsActualizacionDesdeCentral.RECURSODataTable dtRecursos = new DsActualizacionDesdeCentral.RECURSODataTable();

            Boolean marcarActualizadosOk = false;

            // Without an installation id there is nothing to sync, so the whole round is skipped.
            if (Configuracion.GuidInstalacion != null && Configuracion.GuidInstalacion.Length > 0)
            {
                // Saca la información del servidor web
                unSW = new actualizacion();
                unSW.Url = Configuracion.UrlConexion;
                // The central state of resources and campaigns is fetched once here and used by
                // every step below.
                dsActualizacion = unSW.ConsultarEstadoActualizaciones(Configuracion.Usuario,
                                                                      Configuracion.Password,
                                                                      Configuracion.GuidInstalacion);

                // Sacamos la información local
                dsCentral = new DsActualizacionDesdeCentral();

                // Recursos
                Datasets.DsActualizacionDesdeCentralTableAdapters.RECURSOTableAdapter taRecursoLocal = new Datasets.DsActualizacionDesdeCentralTableAdapters.RECURSOTableAdapter();
                Datasets.DsActualizacionDesdeCentralTableAdapters.VIDEOTableAdapter taVideoLocal = new Datasets.DsActualizacionDesdeCentralTableAdapters.VIDEOTableAdapter();
                Datasets.DsActualizacionDesdeCentralTableAdapters.AUDIOTableAdapter taAudioLocal = new Datasets.DsActualizacionDesdeCentralTableAdapters.AUDIOTableAdapter();
                Datasets.DsActualizacionDesdeCentralTableAdapters.IMAGENTableAdapter taImagenLocal = new Datasets.DsActualizacionDesdeCentralTableAdapters.IMAGENTableAdapter();
                Datasets.DsActualizacionDesdeCentralTableAdapters.TEXTOTableAdapter taTextoLocal = new Datasets.DsActualizacionDesdeCentralTableAdapters.TEXTOTableAdapter();
                Datasets.DsActualizacionDesdeCentralTableAdapters.ASIGNA_FORMATO_VIDEOTableAdapter taArchivosVideoLocal = new Datasets.DsActualizacionDesdeCentralTableAdapters.ASIGNA_FORMATO_VIDEOTableAdapter();
                Datasets.DsActualizacionDesdeCentralTableAdapters.ASIGNA_FORMATO_AUDIOTableAdapter taArchivosAudioLocal = new Datasets.DsActualizacionDesdeCentralTableAdapters.ASIGNA_FORMATO_AUDIOTableAdapter();
                Datasets.DsActualizacionDesdeCentralTableAdapters.ASIGNA_FORMATO_IMAGENTableAdapter taArchivosImagenLocal = new Datasets.DsActualizacionDesdeCentralTableAdapters.ASIGNA_FORMATO_IMAGENTableAdapter();
                Datasets.DsActualizacionDesdeCentralTableAdapters.APLICACION_JAVATableAdapter taJavaLocal = new Datasets.DsActualizacionDesdeCentralTableAdapters.APLICACION_JAVATableAdapter();

                // Campañas
                Datasets.DsActualizacionDesdeCentralTableAdapters.CAMPANYATableAdapter taCampanyaLocal = new Datasets.DsActualizacionDesdeCentralTableAdapters.CAMPANYATableAdapter();
                Datasets.DsActualizacionDesdeCentralTableAdapters.QueriesTableAdapter taGenerica = new Datasets.DsActualizacionDesdeCentralTableAdapters.QueriesTableAdapter();
                
                // Contactos
                Datasets.DsActualizacionDesdeCentral.CONTACTODataTable dtContactosLocales = new Datasets.DsActualizacionDesdeCentral.CONTACTODataTable();
                Datasets.DsActualizacionDesdeCentralTableAdapters.CONTACTOTableAdapter taContactosLocales = new Datasets.DsActualizacionDesdeCentralTableAdapters.CONTACTOTableAdapter();
                DsEnviarContactos dsEnviarContactos = new DsEnviarContactos();

                // Modelos
                Datasets.DsActualizacionDesdeCentral.TERMINALDataTable dtModelos = new Datasets.DsActualizacionDesdeCentral.TERMINALDataTable();
                Datasets.DsActualizacionDesdeCentralTableAdapters.TERMINALTableAdapter taModelosLocales = new Datasets.DsActualizacionDesdeCentralTableAdapters.TERMINALTableAdapter();
                // Every stored terminal row is loaded and queued for sending; the enviadoACentral
                // flag set below reaches the database only if the service accepts the batch.
                taModelosLocales.Fill(dtModelos);

                // Mete los modelos de teléfonos no reconocidos en el dataset para llevarlos a central
                foreach (DsActualizacionDesdeCentral.TERMINALRow drModeloLocal in dtModelos)
                {
                    // Each terminal goes into the outgoing dataset with its address and name.
                    dsEnviarContactos.TERMINAL.AddTERMINALRow(drModeloLocal.direccion, drModeloLocal.nombre);
                    // No hace falta convertirlos para poder hacer updates porque ya se han grabado los
                    // nombres de las columnas en mayúsculas y minúsculas igual que viene de BD
                    // mandándolas al servidor web no hará falta ninguna conversión tampoco
                    drModeloLocal.enviadoACentral = true;
                }
                
                // Contacts follow the same pattern: every loaded row is queued and flagged.
                taContactosLocales.Fill(dtContactosLocales);
                foreach (DsActualizacionDesdeCentral.CONTACTORow drContactoLocal in dtContactosLocales)
                {
                    String descripcion;
                    // A null error description is sent as an empty string.
                    if (drContactoLocal["descripcionError"] != DBNull.Value)
                    {
                        descripcion = (String)drContactoLocal["descripcionError"];
                    }
                    else
                    {
                        descripcion = "";
                    }

                    // Campaign and resource ids are translated from local to central ids before
                    // sending, so central can relate the contact to its own rows.
                    dsEnviarContactos.CONTACTO.AddCONTACTORow(1,
                                          (taGenerica.RecuperarIdCampanyaCentral(drContactoLocal.idCampanya)).Value,
                                          drContactoLocal.direccionTerminal,
                                          drContactoLocal.fecha,
                                          (taGenerica.ObteneridRecursoCentral(drContactoLocal.recursoEnviado)).Value,
                                          drContactoLocal.enviado,
                                          drContactoLocal.rechazado,
                                          drContactoLocal.ningunFormatoValido,
                                          drContactoLocal.error,
                                          descripcion,
                                          drContactoLocal.numeroIntentos,
                                          drContactoLocal.timeout,
                                          drContactoLocal.numeroIntentosError);
                    drContactoLocal.enviadoACentral = true;
                }

                // The service answers whether it took the batch.
                marcarActualizadosOk = unSW.VolcarResultadosContactos(Configuracion.Usuario, Configuracion.Password, dsEnviarContactos, Configuracion.GuidInstalacion);
                if (marcarActualizadosOk)
                {
                    // The flags are saved only after central confirms; if it answers false, the
                    // flags set above are never written to the database.
                    taContactosLocales.Update(dtContactosLocales);
                    taModelosLocales.Update(dtModelos);
                }

                // Actualiza los recursos
                foreach (DsActualizacionZalleDex.ObtenerRecursosCampanyasEmisorRow drSWRecurso in dsActualizacion.ObtenerRecursosCampanyasEmisor)
                {
                    // tipoRecurso codes follow the regions: 0 video, 1 audio, 2 image, 3 text, 4
                    // Java. An unknown code throws and ends the round at that row.
                    switch (drSWRecurso.tipoRecurso)
                    {
                        #region Videos
                        case 0:
                            {
                                // The target file name is based on the server file name without
                                // its extension. GenerarNombreFichero is applied before the
                                // extension is added, and a resource already known reuses its stored
                                // path (below), so every format of the same resource shares one base
                                // path. That shared prefix is what the wildcard delete below relies on.
                                ruta = Constantes.kRutasFicheros.kDirectorioVideos + "\\" + System.IO.Path.GetFileNameWithoutExtension(drSWRecurso.urlRecurso);
                                ruta = Utilidades.GenerarNombreFichero(ruta);
                                rutaCompleta = ruta + "." + drSWRecurso.extension;
                                break;
                            }
                        #endregion
                        #region Audios
                        case 1:
                            {
                                ruta = Constantes.kRutasFicheros.kDirectorioAudios + "\\" + System.IO.Path.GetFileNameWithoutExtension(drSWRecurso.urlRecurso);
                                ruta = Utilidades.GenerarNombreFichero(ruta);
                                rutaCompleta = ruta + "." + drSWRecurso.extension;
                                break;
                            }
                        #endregion
                        #region Imágenes
                        case 2:
                            {
                                ruta = Constantes.kRutasFicheros.kDirectorioImagenes + "\\" + System.IO.Path.GetFileNameWithoutExtension(drSWRecurso.urlRecurso);
                                ruta = Utilidades.GenerarNombreFichero(ruta);
                                rutaCompleta = ruta + "." + drSWRecurso.extension;
                                break;
                            }
                        #endregion
                        #region Textos
                        case 3:
                            {
                                // Text resources get a random file name instead of one built from
                                // the server name.
                                ruta = Constantes.kRutasFicheros.kDirectorioTextos + "\\" + System.IO.Path.GetRandomFileName();
                                rutaCompleta = ruta + "." + drSWRecurso.extension;
                                break;
                            }
                        #endregion
                        #region Aplicaciones Java
                        case 4:
                            {
                                // For Java the path already ends in .jar and ruta is set to that
                                // full path, so the stored path keeps the extension.
                                rutaCompleta = Constantes.kRutasFicheros.kDirectorioAplicacionesJava + "\\" + System.IO.Path.GetFileNameWithoutExtension(drSWRecurso.urlRecurso) + ".jar";
                                rutaCompleta = Utilidades.GenerarNombreFichero(rutaCompleta) + ".jar";
                                ruta = rutaCompleta;
                                break;
                            }
                        #endregion
                        default:
                            {
                                throw new Exception("Tipo de recurso " + drSWRecurso.tipoRecurso + " desconocido");
                            }
                    }

                    // Si el recurso no existe lo inserta entero y copia el archivo del servidor, en caso
                    // contrario le asegura que el archivo del formato que toca existe también
                    if (taGenerica.ExisteRecurso(drSWRecurso.idRecurso) == 0)
                    {
                        // The local row stores ruta, a base path for video, audio, image and text
                        // and a full path for Java, and keeps the central id as its last value,
                        // which RecuperarRecurso uses to find it later.
                        taRecursoLocal.Insert(drSWRecurso.descripcion, ruta, drSWRecurso.nombreFichero,
                                              drSWRecurso.fechaCreacion, drSWRecurso.idRecurso);
                        // Converts the central id just stored into the local id used by every
                        // sub-table.
                        idRecursoLocal = (int)taGenerica.RecuperarRecurso(drSWRecurso.idRecurso);
                        switch (drSWRecurso.tipoRecurso)
                        {
                            #region Videos
                            case 0:
                                {
                                    taVideoLocal.Insert(idRecursoLocal);
                                    break;
                                    }
                            #endregion
                            #region Audios
                            case 1:
                                {
                                    taAudioLocal.Insert(idRecursoLocal);
                                    break;
                                }
                            #endregion
                            #region Imágenes
                            case 2:
                                {
                                    taImagenLocal.Insert(idRecursoLocal);
                                    break;
                                }
                            #endregion
                            #region Textos
                            case 3:
                                {
                                        // Text and Java have a single file, so it is copied only
                                        // when the resource is first created. The format switch
                                        // below does nothing for them. A failed copy takes the new
                                        // rows away again, so that the next sync creates them anew.
                                        taTextoLocal.Insert(idRecursoLocal, drSWRecurso.extension);
                                        try
                                        {
                                            GestorArchivos.CopiarArchivo(drSWRecurso.urlRecurso + "." + drSWRecurso.extension, rutaCompleta, CredentialCache.DefaultCredentials);
                                        }
                                        catch
                                        {
                                            taGenerica.BorrarRecurso(idRecursoLocal);
                                            throw;
                                        }
                                    break;
                                }
                            #endregion
                            #region Aplicaciones Java
                            case 4:
                                {
                                    taJavaLocal.Insert(idRecursoLocal, drSWRecurso.extension);
                                    try
                                    {
                                        // Unlike text, the Java file is fetched from urlRecurso as
                                        // given, without adding the extension.
                                        GestorArchivos.CopiarArchivo(drSWRecurso.urlRecurso, rutaCompleta, CredentialCache.DefaultCredentials);
                                    }
                                    catch
                                    {
                                        taGenerica.BorrarRecurso(idRecursoLocal);
                                        throw;
                                    }
                                    break;
                                }
                            #endregion
                            default:
                                {
                                    throw new Exception("Tipo de recurso " + drSWRecurso.tipoRecurso + " desconocido");
                                }
                        }
                    }
                    else
                    {
                        // The resource already exists, so only its local id and stored path are
                        // needed.
                        idRecursoLocal = (int)taGenerica.RecuperarRecurso(drSWRecurso.idRecurso);
                        // A known resource keeps its stored path, so a new format lands beside the others
                        taRecursoLocal.FillByIdRecurso(dtRecursos, idRecursoLocal);
                        // The path from the first switch is replaced by the stored one; for
                        // example stored ...\promo with extension mp4 gives ...\promo.mp4.
                        rutaCompleta = dtRecursos[0].rutaFichero + "." + drSWRecurso.extension;
                    }
                    // Video, audio and images can arrive in several formats, one service row per
                    // format, so each format is checked and added on its own.
                    switch (drSWRecurso.tipoRecurso)
                    {
                        case 0:
                            {
                                if (taGenerica.ExisteFormatoVideoRecurso(idRecursoLocal, drSWRecurso.extension) == 0)
                                {
                                    // The file is copied before the format row is inserted; if the
                                    // copy throws, no row is written, so the same format is tried
                                    // again on the next round.
                                    GestorArchivos.CopiarArchivo(drSWRecurso.urlRecurso + "." + drSWRecurso.extension, rutaCompleta, CredentialCache.DefaultCredentials);
                                    taArchivosVideoLocal.Insert(idRecursoLocal, drSWRecurso.extension);
                                }
                                break;
                            }
                        case 1:
                            {
                                if (taGenerica.ExisteFormatoAudio(idRecursoLocal, drSWRecurso.extension) == 0)
                                {
                                    GestorArchivos.CopiarArchivo(drSWRecurso.urlRecurso + "." + drSWRecurso.extension, rutaCompleta, CredentialCache.DefaultCredentials);
                                    taArchivosAudioLocal.Insert(idRecursoLocal, drSWRecurso.extension);
                                }
                                break;
                            }
                        case 2:
                            {
                                if (taGenerica.ExisteFormatoImagen(idRecursoLocal, drSWRecurso.extension) == 0)
                                {
                                    GestorArchivos.CopiarArchivo(drSWRecurso.urlRecurso + "." + drSWRecurso.extension, rutaCompleta, CredentialCache.DefaultCredentials);
                                    taArchivosImagenLocal.Insert(idRecursoLocal, drSWRecurso.extension);
                                }
                                break;
                            }
                        // Text and Java copied their single file when the resource was created, so
                        // nothing is left to do here.
                        case 3:
                            {
                                break;
                            }
                        case 4:
                            {
                                break;
                            }
                        default:
                            {
                                throw new Exception("Tipo de recurso " + drSWRecurso.tipoRecurso + " desconocido");
                            }
                    }
                }
                // All local campaigns are loaded so each one can be matched, updated or removed.
                taCampanyaLocal.Fill(dsCentral.CAMPANYA);

                // Actualiza las campañas y asigna las que hace falta borrar localmente al dataset específico de borrar
                foreach (DsActualizacionDesdeCentral.CAMPANYARow drCampanyaLocal in dsCentral.CAMPANYA)
                {
                    candidatoCampanya = null;

                    // Busca la campañaLocal en el dataset del SW
                    foreach (DsActualizacionZalleDex.CAMPANYARow drCampanyaSW in dsActualizacion.CAMPANYA)
                    {
                        // Local rows keep the central id in idCampanyaCentral, and that is the
                        // only link used for matching.
                        if (drCampanyaSW.idCampanya == drCampanyaLocal.idCampanyaCentral)
                        {
                            candidatoCampanya = drCampanyaSW;
                            break;
                        }
                    }

                    // Actualiza las campañas que han cambiado en central, en caso contrario hace preparativos para borrarla
                    if (candidatoCampanya != null)
                    {
                        // Every field is overwritten from central whether or not it changed.
                        drCampanyaLocal["abortada"] = candidatoCampanya["abortada"];
                        // Every resource column is mapped to the local id; one the central campaign
                        // leaves empty stays empty.
                        drCampanyaLocal["aplicacionJava"] = taGenerica.RecuperarRecurso(candidatoCampanya["aplicacionJava"]);
                        drCampanyaLocal["audioCampanya"] = taGenerica.RecuperarRecurso(candidatoCampanya["audioCampanya"]);
                        drCampanyaLocal["fechaCreacion"] = candidatoCampanya["fechaCreacion"];
                        drCampanyaLocal["fechaFin"] = candidatoCampanya["fechaFin"];
                        drCampanyaLocal["fechaInicio"] = candidatoCampanya["fechaInicio"];
                        drCampanyaLocal["finalizada"] = candidatoCampanya["finalizada"];
                        drCampanyaLocal["imagenCampanya"] = taGenerica.RecuperarRecurso(candidatoCampanya["imagenCampanya"]);
                        drCampanyaLocal["intentosConexionDispositivo"] = candidatoCampanya["intentosConexionDispositivo"];
                        drCampanyaLocal["intentosConexionError"] = candidatoCampanya["intentosConexionError"];
                        drCampanyaLocal["motivoAborto"] = candidatoCampanya["motivoAborto"];
                        drCampanyaLocal["nombreCampanya"] = candidatoCampanya["nombreCampanya"];
                        drCampanyaLocal["prioridadAplicacionJava"] = candidatoCampanya["prioridadAplicacionJava"];
                        drCampanyaLocal["prioridadAudio"] = candidatoCampanya["prioridadAudio"];
                        drCampanyaLocal["prioridadImagen"] = candidatoCampanya["prioridadImagen"];
                        drCampanyaLocal["prioridadTexto"] = candidatoCampanya["prioridadTexto"];
                        drCampanyaLocal["prioridadVideo"] = candidatoCampanya["prioridadVideo"];
                        drCampanyaLocal["remitente"] = candidatoCampanya["remitente"];
                        drCampanyaLocal["textoCampanya"] = taGenerica.RecuperarRecurso(candidatoCampanya["textoCampanya"]);
                        drCampanyaLocal["videoCampanya"] = taGenerica.RecuperarRecurso(candidatoCampanya["videoCampanya"]);
                        
                        // Borra la fila del dataset para no actualizarla varias veces
                        dsActualizacion.CAMPANYA.Rows.Remove(candidatoCampanya);
                    }
                    else
                    {
                        // Removing a running campaign forces the stop and restart around the save
                        // at the end.
                        if (drCampanyaLocal.enCurso)
                        {
                            estaCampanyaEnCurso = true;
                        }

                        // Borra primero el archivo porque luego se borrarán los objetos enviables
                        if (drCampanyaLocal["audioCampanya"] != DBNull.Value)
                        {
                            // For a stored base path ...\promo the search below uses the pattern
                            // promo* in that folder, which lists every format file such as
                            // promo.mp4 and promo.3gp.
                            taRecursoLocal.FillByIdRecurso(dtRecursos, (int)drCampanyaLocal["audioCampanya"]);
                            if (dtRecursos.Count > 0)
                            {
                                // Lista los archivos de la ruta que se ha obtenido en BD
                                foreach (String nombreFichero in System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(dtRecursos[0].rutaFichero), System.IO.Path.GetFileName(dtRecursos[0].rutaFichero) + "*"))
                                {
                                    // Borra todos los archivos que se han encontrado, da igual el formato
                                    System.IO.File.Delete(nombreFichero);
                                }
                            }

                            // Borra el recurso de la BD
                            taGenerica.BorrarRecurso((int)drCampanyaLocal["audioCampanya"]);
                        }
                        // Video, image and text go through the same steps as audio.
                        if (drCampanyaLocal["videoCampanya"] != DBNull.Value)
                        {
                            taRecursoLocal.FillByIdRecurso(dtRecursos, (int)drCampanyaLocal["videoCampanya"]);
                            if (dtRecursos.Count > 0)
                            {
                                // Lista los archivos de la ruta que se ha obtenido en BD
                                foreach (String nombreFichero in System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(dtRecursos[0].rutaFichero), System.IO.Path.GetFileName(dtRecursos[0].rutaFichero) + "*"))
                                {
                                    // Borra todos los archivos que se han encontrado, da igual el formato
                                    System.IO.File.Delete(nombreFichero);
                                }
                            }

                            // Borra el recurso de la BD
                            taGenerica.BorrarRecurso((int)drCampanyaLocal["videoCampanya"]);
                        }
                        if (drCampanyaLocal["imagenCampanya"] != DBNull.Value)
                        {
                            taRecursoLocal.FillByIdRecurso(dtRecursos, (int)drCampanyaLocal["imagenCampanya"]);
                            if (dtRecursos.Count > 0)
                            {
                                // Lista los archivos de la ruta que se ha obtenido en BD
                                foreach (String nombreFichero in System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(dtRecursos[0].rutaFichero), System.IO.Path.GetFileName(dtRecursos[0].rutaFichero) + "*"))
                                {
                                    // Borra todos los archivos que se han encontrado, da igual el formato
                                    System.IO.File.Delete(nombreFichero);
                                }
                            }

                            // Borra el recurso de la BD
                            taGenerica.BorrarRecurso((int)drCampanyaLocal["imagenCampanya"]);
                        }
                        if (drCampanyaLocal["textoCampanya"] != DBNull.Value)
                        {
                            taRecursoLocal.FillByIdRecurso(dtRecursos, (int)drCampanyaLocal["textoCampanya"]);
                            if (dtRecursos.Count > 0)
                            {
                                // Lista los archivos de la ruta que se ha obtenido en BD
                                foreach (String nombreFichero in System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(dtRecursos[0].rutaFichero), System.IO.Path.GetFileName(dtRecursos[0].rutaFichero) + "*"))
                                {
                                    // Borra todos los archivos que se han encontrado, da igual el formato
                                    System.IO.File.Delete(nombreFichero);
                                }
                            }

                            // Borra el recurso de la BD
                            taGenerica.BorrarRecurso((int)drCampanyaLocal["textoCampanya"]);
                        }
                        if (drCampanyaLocal["aplicacionJava"] != DBNull.Value)
                        {
                            taRecursoLocal.FillByIdRecurso(dtRecursos, (int)drCampanyaLocal["aplicacionJava"]);
                            if (dtRecursos.Count > 0)
                            {
                                // Java stores the full file path, so that single file is deleted
                                // instead of running a prefix search.
                                System.IO.File.Delete(dtRecursos[0].rutaFichero);
                            }

                            // Borra el recurso de la BD
                            taGenerica.BorrarRecurso((int)drCampanyaLocal["aplicacionJava"]);
                        }

                        // Marca la fila para borrarla cuando se actualicen las campañas
                        drCampanyaLocal.Delete();
                    }
                }

                // Crea las campañas que no existían en zalledexemisor y que sí existen en zalledexemisormaster
                foreach (DsActualizacionZalleDex.CAMPANYARow drCampanyaSW in dsActualizacion.CAMPANYA)
                {
                    // Only central campaigns without a local match are left here, because each
                    // matched row was removed from dsActualizacion above.
                    drCampanyaActualizando = dsCentral.CAMPANYA.NewCAMPANYARow();

                    // Fields are copied as for matched campaigns, with resource ids translated to
                    // local ids.
                    drCampanyaActualizando["abortada"] = drCampanyaSW["abortada"];
                    drCampanyaActualizando["aplicacionJava"] = taGenerica.RecuperarRecurso(drCampanyaSW["aplicacionJava"]);
                    drCampanyaActualizando["audioCampanya"] = taGenerica.RecuperarRecurso(drCampanyaSW["audioCampanya"]);
                    drCampanyaActualizando["fechaCreacion"] = drCampanyaSW["fechaCreacion"];
                    drCampanyaActualizando["fechaFin"] = drCampanyaSW["fechaFin"];
                    drCampanyaActualizando["fechaInicio"] = drCampanyaSW["fechaInicio"];
                    drCampanyaActualizando["finalizada"] = drCampanyaSW["finalizada"];
                    drCampanyaActualizando["imagenCampanya"] = taGenerica.RecuperarRecurso(drCampanyaSW["imagenCampanya"]);
                    drCampanyaActualizando["intentosConexionDispositivo"] = drCampanyaSW["intentosConexionDispositivo"];
                    drCampanyaActualizando["intentosConexionError"] = drCampanyaSW["intentosConexionError"];
                    drCampanyaActualizando["motivoAborto"] = drCampanyaSW["motivoAborto"];
                    drCampanyaActualizando["nombreCampanya"] = drCampanyaSW["nombreCampanya"];
                    drCampanyaActualizando["prioridadAplicacionJava"] = drCampanyaSW["prioridadAplicacionJava"];
                    drCampanyaActualizando["prioridadAudio"] = drCampanyaSW["prioridadAudio"];
                    drCampanyaActualizando["prioridadImagen"] = drCampanyaSW["prioridadImagen"];
                    drCampanyaActualizando["prioridadTexto"] = drCampanyaSW["prioridadTexto"];
                    drCampanyaActualizando["prioridadVideo"] = drCampanyaSW["prioridadVideo"];
                    drCampanyaActualizando["remitente"] = drCampanyaSW["remitente"];
                    drCampanyaActualizando["textoCampanya"] = taGenerica.RecuperarRecurso(drCampanyaSW["textoCampanya"]);
                    drCampanyaActualizando["videoCampanya"] = taGenerica.RecuperarRecurso(drCampanyaSW["videoCampanya"]);
                    // Storing the central id lets the next round match this row instead of
                    // inserting it again.
                    drCampanyaActualizando["idCampanyaCentral"] = drCampanyaSW["idCampanya"];
                    dsCentral.CAMPANYA.AddCAMPANYARow(drCampanyaActualizando);
                }

                // Si hay alguna campaña en curso pararla
                if (estaCampanyaEnCurso) { Parar(true); }

                // Y actualiza todos los cambios en la tabla campanya
                try
                {
                    // The stop above happens before this save and the restart below after it. Save
                    // errors are swallowed, so this round's campaign changes can be lost while the
                    // resource rows and files already written stay in place.
                    taCampanyaLocal.Update(dsCentral.CAMPANYA);
                }
                catch { }

                // Si ha parado la campaña al actualizarse la reinicia
                if (estaCampanyaEnCurso)
                {
                    // Empezar reloads the next campaign, which after the update may be a different
                    // one.
                    Empezar();
                }
            }
        }

        // Carga la lista de teléfonos de un fichero texto a la tabla de BD
        private void CargarModelosTelefono()
        {
            // Replaces the phone-model table with the lines of a text file. Each line holds three
            // fields separated by '|', cut to 10, 150 and 50 characters, so "AB12|Nombre|x"
            // becomes one row.
            System.IO.StreamReader stReadModelos = null;
            Datasets.DsActualizarModelosTelefonoTableAdapters.QueriesTableAdapter taQueries = null;
            String linea;
            String[] datosModelo = null;
            Datasets.DsActualizarModelosTelefonoTableAdapters.MODELOTableAdapter taModelosTelefono = null;
            Datasets.DsActualizarModelosTelefono.MODELODataTable dtModelos = null;

            try
            {
                // Si no existe el archivo no hace nada
                if (System.IO.File.Exists(Constantes.kRutasFicheros.kRutaFicheroModelosTelefono))
                {
                    taModelosTelefono = new Datasets.DsActualizarModelosTelefonoTableAdapters.MODELOTableAdapter();
                    dtModelos = new Datasets.DsActualizarModelosTelefono.MODELODataTable();
                    stReadModelos = new System.IO.StreamReader(Constantes.kRutasFicheros.kRutaFicheroModelosTelefono);
                    // The old rows are deleted right after this, before reading; the new rows are
                    // saved only by the Update at the end, so a failure in between leaves the
                    // table empty.
                    taQueries = new Datasets.DsActualizarModelosTelefonoTableAdapters.QueriesTableAdapter();
                    
                    // Borra los datos anteriores
                    taQueries.BorrarTodosLosModelos();

                    // lee todos las líneas que haya
                    linea = stReadModelos.ReadLine(); 
                    // Reading stops at end of file or at the first empty line; lines after an
                    // empty one are never read.
                    while (linea != null && linea.Length > 0)
                    {
                        // Separa el modelo de la info relativa a la pantalla que tiene
                        datosModelo = linea.Split('|');
                        // Exactly three fields are required, so "a|b" or "a|b|c|d" is skipped
                        // without notice.
                        if (datosModelo.Length == 3)
                        {
                            // Math.Min keeps Substring in range, so a short field is kept whole
                            // ("AB" stays "AB") while a 12-character first field is cut to 10.
                            dtModelos.AddMODELORow(datosModelo[0].Substring(0, Math.Min(10, datosModelo[0].Length)),
                                                   datosModelo[1].Substring(0, Math.Min(150, datosModelo[1].Length)),
                                                   datosModelo[2].Substring(0, Math.Min(50, datosModelo[2].Length))
                                                  );
                        }
                        linea = stReadModelos.ReadLine();
                    }
                    taModelosTelefono.Update(dtModelos);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a dialog and not rethrown, so the form load carries on.
                Errores.MostrarMensajeError(ex, "Error al cargar la lista de modelos de teléfonos");
            }
            finally
            {
                // The reader is closed here whether the load succeeded or failed.
                if (stReadModelos != null)
                {
                    stReadModelos.Close();
                }
            }
        }

        #region IActualizable Members

        /// <summary>
        /// Handles and shows its own errors, so callers need no error handling.
        /// </summary>
        public void ActualizarContenidoCampanyas()
        {
            try
            {
                ActualizarCampanyaActual();
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al actualizar la campaña actual");
            }
        }

        #endregion        

        private void FrmPrincipal_Load(object sender, EventArgs e)
        {
            try
            {
                // Se registra el uso de la aplicación como en inicio si no tiene licencia
                try
                {
                    // Registration failures are ignored so a missing connection does not stop the
                    // form from loading.
                    RegistrarUsoAplicacion(true);
                }
                catch { }

                CargarModelosTelefono();
                ActualizarCampanyaActual();

                // false keeps the check silent when nothing is pending; the Actualizar menu item
                // passes true.
                ComprobarActualizacionesPendientes(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error al cargar la pantalla principal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Looks for a pending update in config.xml, read from the working directory. If one is
        /// found the user is asked: OK launches ComprobadorActualizaciones.exe and closes this
        /// form, Cancel deletes the files. With p_avisarNoActualizaciones true the user is also
        /// told when there is nothing to install.
        /// </summary>
        private void ComprobarActualizacionesPendientes(bool p_avisarNoActualizaciones)
        {
            XPathNavigator nav;
            XPathDocument docNav;

            bool hayActualizaciones = false;

            // Comprobador de actualizaciones
            if (System.IO.File.Exists("config.xml"))
            {
                XmlReaderSettings ajustesLector = new XmlReaderSettings();
                // DTD declarations are ignored and, with no resolver, no external entity or file
                // is fetched while parsing.
                ajustesLector.DtdProcessing = DtdProcessing.Ignore;
                ajustesLector.XmlResolver = null;
                using (XmlReader lectorConfig = XmlReader.Create("config.xml", ajustesLector))
                {
                    docNav = new XPathDocument(lectorConfig);
                }
                nav = docNav.CreateNavigator();

                nav.MoveToRoot(); 
                // Moves to the document element so the loop below starts at the top level.
                nav.MoveToFirstChild();

                do
                {
                    // Only the second level of the document is scanned. An element named ZalleDex
                    // directly under a top-level element means an update is pending.
                    if (nav.NodeType == XPathNodeType.Element && nav.HasChildren) 
                    { 
                        nav.MoveToFirstChild(); 
                        do
                        {
                            if (nav.Name == "ZalleDex")
                            { 
                                hayActualizaciones = true; 
                            }
                        }
                        while (nav.MoveToNext()); 
                    }
                }
                while (nav.MoveToNext());

                if (hayActualizaciones)
                {
                    DialogResult resultado = MessageBox.Show("Hay actualizaciones disponibles", "Actualizar", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (resultado == DialogResult.OK)
                    {
                        LanzarEjecutables.Execute proceso = new LanzarEjecutables.Execute();

                        try
                        {
                            proceso.ExecComando(System.IO.Path.GetFullPath("ComprobadorActualizaciones.exe"), "", false);
                            // Both flags are set before Close so FrmPrincipal_FormClosing lets the
                            // form close without the exit question.
                            cerrandoDeMenu = true;
                            actualizar = true;
                            this.Close();
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();

                            // If the updater cannot be started, the form stays open.
                            MessageBox.Show("No se ha podido actualizar", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }


                    }
                    else{
                         // Borra los archivos incorrectos para que no vuelva a preguntar
                         System.IO.File.Delete("config.xml");
                         System.IO.File.Delete("actualizaciones.xml");
                     }
                }
                else if (p_avisarNoActualizaciones)
                {
                    // Avisa de que no se han encontrado actualizaciones pendientes
                    MessageBox.Show("No hay actualizaciones disponibles");
                }

            }
            else if (p_avisarNoActualizaciones)
            {
                // Avisa de que no se han encontrado actualizaciones pendientes
                MessageBox.Show("No hay actualizaciones disponibles");
            }
        }

        /// <summary>
        /// Does anything only for an unlicensed copy. The sender id lives in the registry and 0
        /// means none, so on a first run 0 is read, a new id is requested from the service and
        /// saved. If the service reports the use as not recorded, 0 is saved so the next call asks
        /// for a new id.
        /// </summary>
        private void RegistrarUsoAplicacion(Boolean esInicio)
        {
            int idEmisor = 0;
            usosNoRegistradosZalleDex notSW = null;

            if (!License.Status.Licensed)
            {
                idEmisor = ObtenerIdInternoEmisor();
                notSW = new usosNoRegistradosZalleDex();
                if (idEmisor == 0)
                {
                    idEmisor = notSW.ObtenerIdNuevoEmisor();
                    GuardaIdInternoEmisor(idEmisor);
                }
                if (!notSW.RegistrarUsoZalleDexNoRegistrado(idEmisor, esInicio))
                {
                    GuardaIdInternoEmisor(0);
                }
            }
        }

        /// <summary>
        /// Returns 0 when the key is missing, the value is missing or the stored text is not an
        /// integer, so "42" gives 42 and "abc" gives 0; 0 is the "no id" value
        /// RegistrarUsoAplicacion checks.
        /// </summary>
        private int ObtenerIdInternoEmisor()
        {
            Microsoft.Win32.RegistryKey keyNT = null;
            object idEmisorSinConvertir;
            Int32 iRetorno = 0;

            keyNT = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\TaldeFen");
            if (keyNT != null)
            {
                idEmisorSinConvertir = keyNT.GetValue("IdInternoEmisor");
                if (idEmisorSinConvertir == null || !Int32.TryParse(idEmisorSinConvertir.ToString(), out iRetorno))
                {
                    iRetorno = 0;
                }
            }
            else
            {
                iRetorno = 0;
            }

            return iRetorno;
        }

        private void GuardaIdInternoEmisor(int idEmisor)
        {
            Microsoft.Win32.RegistryKey keyNT = null;

            // CreateSubKey opens the key, or creates it on a profile that does not have it yet.
            keyNT = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\TaldeFen");
            if (keyNT != null)
            {
                // Stored as text, matching the ToString and TryParse used when reading it back.
                keyNT.SetValue("IdInternoEmisor", idEmisor.ToString());
            }
        }

        private void nuevaCampañaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The wizard receives this form and is shown without blocking, so the main window
                // stays usable meanwhile; the menu item is enabled only in autonomous mode.
                FrmAsistente1 frmNuevaCampanya = new FrmAsistente1(this);
                frmNuevaCampanya.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error al mostrar el asistente de campañas", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnEmpezar_Click(object sender, EventArgs e)
        {
            // Same path as autostart and the search timer.
            Empezar();
        }

        private void envioCampanyaActual_ErrorProducido(String descripcion)
        {
            try
            {
                // The stop is marshalled onto the form's thread with Invoke, which waits until it
                // has run; the flags stop without restarting and without calling PararCampanya,
                // and a failed Invoke, such as on a closing form, is ignored.
                this.Invoke(delegadoHacerClickBotones, this, false, true, false);
            }
            catch { }
        }

        private void envioCampanyaActual_FinCampanya(DateTime fFinReal)
        {
            try
            {
                // Stops the finished send and, while enMarcha is true, starts the next campaign in
                // the same call.
                this.Invoke(delegadoHacerClickBotones, this, enMarcha, true, false);
            }
            catch { }
        }
        
        private void btnParar_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so a FinCampanya arriving after this stop does not start another
                // campaign.
                enMarcha = false;
                Parar(true);
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al pulsar botón de parar");
            }
        }

        private void FrmPrincipal_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Se registra el uso de la aplicación como en fin si no tiene licencia
                try
                {
                    // End-of-use registration, the counterpart of the start call in Load; failures
                    // are ignored.
                    RegistrarUsoAplicacion(false);
                }
                catch { }

                // Only an active send needs stopping; in that case the form and the application
                // are ended explicitly.
                if (envioCampanyaActual != null)
                {
                    envioCampanyaActual.PararCampanya();
                    this.Dispose(true);
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al cerrar el formularo");
            }
        }

        private void gestionarCampañasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FrmGestionarCampanya frmGestCampanya = new FrmGestionarCampanya();
                // In network mode campaigns are managed centrally, so the dialog opens with
                // deleting and editing turned off.
                if (estadoFuncionamiento == EFuncionamientoZalleDex.EnRed)
                {
                    frmGestCampanya.BotoBorrarActivo = false;
                    frmGestCampanya.BotoEditarActivo = false;
                }
                frmGestCampanya.ShowDialog();
                // Reloaded after the modal dialog because campaigns may have changed in it.
                ActualizarCampanyaActual();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error al mostrar la pantalla de gestionar campañas", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Marks the close as coming from the menu, so the closing handler asks for
            // confirmation instead of hiding.
            cerrandoDeMenu = true;
            this.Close();
        }

        /// <summary>
        /// Decides how a close ends. A close not started by the user, such as Application.Exit or a
        /// system shutdown, always goes through; a menu close asks for confirmation unless the
        /// updater is being launched; the window's close button only hides the form to the tray.
        /// </summary>
        private void FrmPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Deja salir si el motivo no es cierre de usuario
                if (e.CloseReason != CloseReason.UserClosing)
                {
                    // UserClosing is the only reason this handler ever cancels.
                    e.Cancel = false;
                }
                else if (cerrandoDeMenu)
                {
                    if (actualizar)
                        e.Cancel = false;
                    else 
                    {                        
                        DialogResult resultado = MessageBox.Show("¿Seguro que quiere salir de ZalleDex?", "Salir", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                        if (resultado == DialogResult.OK)
                        {
                            e.Cancel = false;
                        }
                        else
                        { 
                            e.Cancel = true; 
                        }
                    }
                    
                }
                else
                {
                    // En caso de que se cierre el programa minimiza y lanza el mensaje de que está en la bandeja del sistema
                    e.Cancel = true;
                    // Hidden, not closed, so the timers and any running send keep going.
                    this.Hide();
                    // The balloon is shown for 4000 ms.
                    notifyIcon1.ShowBalloonTip(4000);
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error intentar salir");
            }
            finally
            {
                // Reset on every attempt, so the next click on the close button hides again unless
                // a menu sets the flag anew.
                cerrandoDeMenu = false;
            }
        }

        private void ocultarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same effect as the window's close button, without going through FormClosing.
            this.Hide();
            notifyIcon1.ShowBalloonTip(4000);
        }

        private void mostrarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Show();
        }

        private void btnActualizar_Click(object sender, EventArgs e)
        {
            try
            {
                ActualizarCampanyaActual();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error al actualizar la campaña actual", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void verGaleríaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                RalmeTec.Formularios.AsistenteCampanyas.FrmSeleccionarObjetoGaleria frmSelObjetos = new RalmeTec.Formularios.AsistenteCampanyas.FrmSeleccionarObjetoGaleria();

                frmSelObjetos.MostrarComboTipoObjeto = true;
                frmSelObjetos.ShowDialog();
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al mostrar galería de objeetosS");
            }
        }

        private void acercaDeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the about page in an external program; a failure is shown in an error
                // dialog.
                Process.Start("xdg-open", "http://zalledex.example/acercade.htm");
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al abrir ventana Acerca De");
            }
        }

        private void registroZalleDexToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                AbrirProgramaRegistroZalleDex();
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al abrir ventana de registro de ZalleDex");
            }
        }

        private void configurarOpcionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                RalmeTec.Formularios.FrmOpciones frmOpciones = new FrmOpciones();
                // The options dialog shows its network settings only in network mode.
                if (estadoFuncionamiento == EFuncionamientoZalleDex.EnRed)
                {
                    frmOpciones.OpcionesEnRedActivas = true;
                }
                else
                {
                    frmOpciones.OpcionesEnRedActivas = false;
                }
                frmOpciones.ShowDialog();
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al mostrar ventana de opciones");
            }
        }

        private void verEstadísticasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                RalmeTec.Formularios.FrmHistoricoCampanyas frmHistoricos = new FrmHistoricoCampanyas();
                frmHistoricos.ShowDialog();
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al mostrar ventana de históricos");
            }
        }

        /// <summary>
        /// Runs once, when the form is first shown. In network mode with no installation id it
        /// opens the network configuration and skips autostart; otherwise it applies the
        /// minimized-start and autostart settings.
        /// </summary>
        private void FrmPrincipal_Shown(object sender, EventArgs e)
        {
            try
            {
                // Si está en red y no tiene rellenados los valores de comunicaciones abre el asistente
                if (estadoFuncionamiento == EFuncionamientoZalleDex.EnRed && (Configuracion.GuidInstalacion == null || Configuracion.GuidInstalacion.Length == 0))
                {
                    RalmeTec.Formularios.ConfigurarAutonomo.FrmConfigurarEnRed unFrmConfig = new FrmConfigurarEnRed();
                    unFrmConfig.ShowDialog();
                }
                else // En caso contrario se minimiza si está configurado así y se empieza si tiene autoarranque
                {
                    if (Configuracion.ArranqueMinimizado)
                    {
                        // Hiding here leaves only the tray icon visible from the start.
                        this.Hide();
                        notifyIcon1.ShowBalloonTip(4000);
                    }
                    if (Configuracion.Autoarranque)
                    {
                        Empezar();
                    }            
                }

            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al cargar ventana principal por primera vez");
            }
        }

        /// <summary>
        /// Runs every 3000 ms from start-up and shows the detected and sent counts for the current
        /// campaign, or zeros when there is none. Because each successful tick clears lblError, a
        /// message written by Empezar or Parar stays visible for at most about 3 seconds.
        /// </summary>
        private void timerProgresoCampanya_Tick(object sender, EventArgs e)
        {
            try
            {
                if (drCampanyaActual != null)
                {
                    lblCantDetectados.Text = (queriesTableAdapter1.DispositivosDetectados(drCampanyaActual.idCampanya)).ToString();
                    lblCantEnviados.Text = (queriesTableAdapter1.DispositvosEnviados(drCampanyaActual.idCampanya)).ToString();
                }
                else
                {
                    lblCantDetectados.Text = "0";
                    lblCantEnviados.Text = "0";
                }
                lblError.Text = "";
            }
            catch (Exception ex)
            {
                lblCantDetectados.Text = "0";
                lblCantEnviados.Text = "0";
                lblError.Text = "Error al refrescar contadores : " + ex.Message;
            }
        }

        /// <summary>
        /// Runs every 6000 ms while enabled; Empezar turns it off once a campaign starts.
        /// </summary>
        private void timerBuscaCampanyas_Tick(object sender, EventArgs e)
        {
            Empezar();
        }

        private void configurarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Muestra la configuración de la instalación en red
                RalmeTec.Formularios.ConfigurarAutonomo.FrmConfigurarEnRed unFrmConfig = new FrmConfigurarEnRed();
                unFrmConfig.ShowDialog();
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al mostrar pantalla de instalación en red");
            }
        }

        private void timerZalleDexRed_Tick(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before the sync and cleared in finally, whether the sync
                // finished or threw, so later ticks can run again.
                if (!haciendoComprobaciones)
                {
                    haciendoComprobaciones = true;
                    SincronizarConZalleDexCentral();
                }
            }
            catch (Exception ex)
            {
                haciendoComprobaciones = false;
                // The message stays in the status bar until the next successful counter tick
                // clears it.
                lblError.Text = "Error al sincronizar con BD central " + ex.Message;
            }
            finally
            {
                haciendoComprobaciones = false;
            }
        }

        private void cerrarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same effect as the Salir item in the Campaña menu.
            cerrandoDeMenu = true;
            this.Close();
        }

        private void versiónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Assembly ActualAssembly = Assembly.GetExecutingAssembly();
            String sFullVersion = ActualAssembly.GetName().Version.ToString();//Version completa

            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;            
            // Build and revision are read as days and two-second steps from 1 January 2000.
            // 864000000000 is the number of .NET ticks in a day and 2 × 10000000 is two seconds in
            // ticks. For example, Build 3 and Revision 1800 give 3 days plus 3600 seconds, so the
            // result is 4 January 2000 at 01:00.
            DateTime dtFechaVersion = new DateTime(2000, 1, 1).AddTicks(version.Build * TimeSpan.TicksPerDay + version.Revision * 2L * TimeSpan.TicksPerSecond);
            // ToShortDateString formats the date in the current culture.
            MessageBox.Show("ZalleDex " + sFullVersion + "\n" + dtFechaVersion.ToShortDateString(), "Versión de ZalleDex");
            
        }

        private void actualizarToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ComprobarActualizacionesPendientes(true);
        }

        private void mostrarAyudaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the help file named in helpProvider.HelpNamespace, which the designer sets to
            // Ayuda.chm.
            Help.ShowHelp(this, helpProvider.HelpNamespace);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Holds the timers, the tray icon and its context menu so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases components only on explicit disposal; FrmPrincipal_FormClosed calls this with
        /// true when a send was active.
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
        /// Only timerProgresoCampanya starts enabled (3000 ms); timerBuscaCampanyas (6000 ms) and
        /// timerZalleDexRed (180000 ms) stay off until Empezar or EstablecerEstadoFormulario turn
        /// them on. btnParar starts disabled and the tray icon is always visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrincipal));
            this.menuGeneral = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.configurarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.campañaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevaCampañaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestionarCampañasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.salirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.verEstadísticasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.galeríaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verGaleríaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.configurarOpcionesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actualizarToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ayudaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acercaDeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versiónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registroZalleDexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barraEstado = new System.Windows.Forms.StatusStrip();
            this.lblEtqDisDetectados = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCantDetectados = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblEtqCantEnviados = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCantEnviados = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblEtqCampanya = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCampanya = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblError = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitGeneral = new System.Windows.Forms.SplitContainer();
            this.splitCampanyasAcciones = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnEmpezar = new System.Windows.Forms.Button();
            this.btnParar = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.ctxMenuNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ocultarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mostrarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cerrarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerProgresoCampanya = new System.Windows.Forms.Timer(this.components);
            this.timerBuscaCampanyas = new System.Windows.Forms.Timer(this.components);
            this.dsEmpezarCampanyas1 = new RalmeTec.Datasets.DsEmpezarCampanya();
            this.taCampanya = new RalmeTec.Datasets.DsEmpezarCampanyaTableAdapters.CAMPANYATableAdapter();
            this.queriesTableAdapter1 = new RalmeTec.Datasets.DsProgresoCampanyaTableAdapters.QueriesTableAdapter();
            this.timerZalleDexRed = new System.Windows.Forms.Timer(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.mostrarAyudaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctrCampanyaActual1 = new RalmeTec.Controles.CtrCampanyaActual();
            this.ctrMostrarProgresoCampanya1 = new RalmeTec.Controles.CtrMostrarProgresoCampanya();
            this.menuGeneral.SuspendLayout();
            this.barraEstado.SuspendLayout();
            this.splitGeneral.Panel1.SuspendLayout();
            this.splitGeneral.Panel2.SuspendLayout();
            this.splitGeneral.SuspendLayout();
            this.splitCampanyasAcciones.Panel1.SuspendLayout();
            this.splitCampanyasAcciones.Panel2.SuspendLayout();
            this.splitCampanyasAcciones.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.ctxMenuNotifyIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsEmpezarCampanyas1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuGeneral
            // 
            this.menuGeneral.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.campañaToolStripMenuItem,
            this.toolStripMenuItem2,
            this.galeríaToolStripMenuItem,
            this.toolStripMenuItem1,
            this.ayudaToolStripMenuItem,
            this.registroToolStripMenuItem});
            this.menuGeneral.Location = new System.Drawing.Point(0, 0);
            this.menuGeneral.Name = "menuGeneral";
            this.menuGeneral.Size = new System.Drawing.Size(800, 24);
            this.menuGeneral.TabIndex = 0;
            this.menuGeneral.Text = "menuStrip1";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurarToolStripMenuItem});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(105, 20);
            this.toolStripMenuItem3.Text = "Instalacion en red";
            // 
            // configurarToolStripMenuItem
            // 
            this.configurarToolStripMenuItem.Name = "configurarToolStripMenuItem";
            this.configurarToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.configurarToolStripMenuItem.Text = "Configurar";
            this.configurarToolStripMenuItem.Click += new System.EventHandler(this.configurarToolStripMenuItem_Click);
            // 
            // campañaToolStripMenuItem
            // 
            this.campañaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuevaCampañaToolStripMenuItem,
            this.gestionarCampañasToolStripMenuItem,
            this.toolStripSeparator1,
            this.salirToolStripMenuItem});
            this.campañaToolStripMenuItem.Name = "campañaToolStripMenuItem";
            this.campañaToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.campañaToolStripMenuItem.Text = "Campaña";
            // 
            // nuevaCampañaToolStripMenuItem
            // 
            this.nuevaCampañaToolStripMenuItem.Name = "nuevaCampañaToolStripMenuItem";
            this.nuevaCampañaToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.nuevaCampañaToolStripMenuItem.Text = "Nueva Campaña";
            this.nuevaCampañaToolStripMenuItem.Click += new System.EventHandler(this.nuevaCampañaToolStripMenuItem_Click);
            // 
            // gestionarCampañasToolStripMenuItem
            // 
            this.gestionarCampañasToolStripMenuItem.Name = "gestionarCampañasToolStripMenuItem";
            this.gestionarCampañasToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.gestionarCampañasToolStripMenuItem.Text = "Gestionar Campañas";
            this.gestionarCampañasToolStripMenuItem.Click += new System.EventHandler(this.gestionarCampañasToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(170, 6);
            // 
            // salirToolStripMenuItem
            // 
            this.salirToolStripMenuItem.Name = "salirToolStripMenuItem";
            this.salirToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.salirToolStripMenuItem.Text = "Salir";
            this.salirToolStripMenuItem.Click += new System.EventHandler(this.salirToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verEstadísticasToolStripMenuItem});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(75, 20);
            this.toolStripMenuItem2.Text = "Estadísticas";
            // 
            // verEstadísticasToolStripMenuItem
            // 
            this.verEstadísticasToolStripMenuItem.Name = "verEstadísticasToolStripMenuItem";
            this.verEstadísticasToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.verEstadísticasToolStripMenuItem.Text = "Ver Históricos";
            this.verEstadísticasToolStripMenuItem.Click += new System.EventHandler(this.verEstadísticasToolStripMenuItem_Click);
            // 
            // galeríaToolStripMenuItem
            // 
            this.galeríaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verGaleríaToolStripMenuItem});
            this.galeríaToolStripMenuItem.Name = "galeríaToolStripMenuItem";
            this.galeríaToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.galeríaToolStripMenuItem.Text = "Galería";
            // 
            // verGaleríaToolStripMenuItem
            // 
            this.verGaleríaToolStripMenuItem.Name = "verGaleríaToolStripMenuItem";
            this.verGaleríaToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.verGaleríaToolStripMenuItem.Text = "Ver Galería";
            this.verGaleríaToolStripMenuItem.Click += new System.EventHandler(this.verGaleríaToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurarOpcionesToolStripMenuItem,
            this.actualizarToolStripMenuItem1});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(63, 20);
            this.toolStripMenuItem1.Text = "Opciones";
            // 
            // configurarOpcionesToolStripMenuItem
            // 
            this.configurarOpcionesToolStripMenuItem.Name = "configurarOpcionesToolStripMenuItem";
            this.configurarOpcionesToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.configurarOpcionesToolStripMenuItem.Text = "Configurar opciones";
            this.configurarOpcionesToolStripMenuItem.Click += new System.EventHandler(this.configurarOpcionesToolStripMenuItem_Click);
            // 
            // actualizarToolStripMenuItem1
            // 
            this.actualizarToolStripMenuItem1.Name = "actualizarToolStripMenuItem1";
            this.actualizarToolStripMenuItem1.Size = new System.Drawing.Size(170, 22);
            this.actualizarToolStripMenuItem1.Text = "Actualizar";
            this.actualizarToolStripMenuItem1.Click += new System.EventHandler(this.actualizarToolStripMenuItem1_Click);
            // 
            // ayudaToolStripMenuItem
            // 
            this.ayudaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versiónToolStripMenuItem,
            this.acercaDeToolStripMenuItem,
            this.mostrarAyudaToolStripMenuItem});
            this.ayudaToolStripMenuItem.Name = "ayudaToolStripMenuItem";
            this.ayudaToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.ayudaToolStripMenuItem.Text = "Ayuda";
            // 
            // acercaDeToolStripMenuItem
            // 
            this.acercaDeToolStripMenuItem.Name = "acercaDeToolStripMenuItem";
            this.acercaDeToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.acercaDeToolStripMenuItem.Text = "Acerca de";
            this.acercaDeToolStripMenuItem.Click += new System.EventHandler(this.acercaDeToolStripMenuItem_Click);
            // 
            // versiónToolStripMenuItem
            // 
            this.versiónToolStripMenuItem.Name = "versiónToolStripMenuItem";
            this.versiónToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.versiónToolStripMenuItem.Text = "Versión";
            this.versiónToolStripMenuItem.Click += new System.EventHandler(this.versiónToolStripMenuItem_Click);
            // 
            // registroToolStripMenuItem
            // 
            this.registroToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registroZalleDexToolStripMenuItem});
            this.registroToolStripMenuItem.Name = "registroToolStripMenuItem";
            this.registroToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.registroToolStripMenuItem.Text = "Registro";
            // 
            // registroZalleDexToolStripMenuItem
            // 
            this.registroZalleDexToolStripMenuItem.Name = "registroZalleDexToolStripMenuItem";
            this.registroZalleDexToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.registroZalleDexToolStripMenuItem.Text = "Registrar ZalleDex";
            this.registroZalleDexToolStripMenuItem.Click += new System.EventHandler(this.registroZalleDexToolStripMenuItem_Click_1);
            // 
            // barraEstado
            // 
            this.barraEstado.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblEtqDisDetectados,
            this.lblCantDetectados,
            this.lblEtqCantEnviados,
            this.lblCantEnviados,
            this.lblEtqCampanya,
            this.lblCampanya,
            this.lblError});
            this.barraEstado.Location = new System.Drawing.Point(0, 549);
            this.barraEstado.Name = "barraEstado";
            this.barraEstado.Size = new System.Drawing.Size(800, 22);
            this.barraEstado.TabIndex = 1;
            this.barraEstado.Text = "statusStrip1";
            // 
            // lblEtqDisDetectados
            // 
            this.lblEtqDisDetectados.Name = "lblEtqDisDetectados";
            this.lblEtqDisDetectados.Size = new System.Drawing.Size(66, 17);
            this.lblEtqDisDetectados.Text = "Detectados:";
            // 
            // lblCantDetectados
            // 
            this.lblCantDetectados.Name = "lblCantDetectados";
            this.lblCantDetectados.Size = new System.Drawing.Size(13, 17);
            this.lblCantDetectados.Text = "0";
            // 
            // lblEtqCantEnviados
            // 
            this.lblEtqCantEnviados.Name = "lblEtqCantEnviados";
            this.lblEtqCantEnviados.Size = new System.Drawing.Size(54, 17);
            this.lblEtqCantEnviados.Text = "Enviados:";
            // 
            // lblCantEnviados
            // 
            this.lblCantEnviados.Name = "lblCantEnviados";
            this.lblCantEnviados.Size = new System.Drawing.Size(13, 17);
            this.lblCantEnviados.Text = "0";
            // 
            // lblEtqCampanya
            // 
            this.lblEtqCampanya.Name = "lblEtqCampanya";
            this.lblEtqCampanya.Size = new System.Drawing.Size(56, 17);
            this.lblEtqCampanya.Text = "Campaña:";
            // 
            // lblCampanya
            // 
            this.lblCampanya.Name = "lblCampanya";
            this.lblCampanya.Size = new System.Drawing.Size(13, 17);
            this.lblCampanya.Text = "  ";
            // 
            // lblError
            // 
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(0, 17);
            // 
            // splitGeneral
            // 
            this.splitGeneral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitGeneral.Location = new System.Drawing.Point(0, 24);
            this.splitGeneral.Name = "splitGeneral";
            // 
            // splitGeneral.Panel1
            // 
            this.splitGeneral.Panel1.Controls.Add(this.splitCampanyasAcciones);
            // 
            // splitGeneral.Panel2
            // 
            this.splitGeneral.Panel2.Controls.Add(this.ctrMostrarProgresoCampanya1);
            this.splitGeneral.Size = new System.Drawing.Size(800, 525);
            this.splitGeneral.SplitterDistance = 325;
            this.splitGeneral.TabIndex = 2;
            // 
            // splitCampanyasAcciones
            // 
            this.splitCampanyasAcciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCampanyasAcciones.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitCampanyasAcciones.IsSplitterFixed = true;
            this.splitCampanyasAcciones.Location = new System.Drawing.Point(0, 0);
            this.splitCampanyasAcciones.Name = "splitCampanyasAcciones";
            this.splitCampanyasAcciones.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitCampanyasAcciones.Panel1
            // 
            this.splitCampanyasAcciones.Panel1.Controls.Add(this.ctrCampanyaActual1);
            // 
            // splitCampanyasAcciones.Panel2
            // 
            this.splitCampanyasAcciones.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitCampanyasAcciones.Size = new System.Drawing.Size(323, 523);
            this.splitCampanyasAcciones.SplitterDistance = 497;
            this.splitCampanyasAcciones.SplitterWidth = 1;
            this.splitCampanyasAcciones.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.btnEmpezar, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnParar, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(323, 25);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnEmpezar
            // 
            this.btnEmpezar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEmpezar.Location = new System.Drawing.Point(3, 3);
            this.btnEmpezar.Name = "btnEmpezar";
            this.btnEmpezar.Size = new System.Drawing.Size(101, 19);
            this.btnEmpezar.TabIndex = 0;
            this.btnEmpezar.Text = "Empezar";
            this.btnEmpezar.UseVisualStyleBackColor = true;
            this.btnEmpezar.Click += new System.EventHandler(this.btnEmpezar_Click);
            // 
            // btnParar
            // 
            this.btnParar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnParar.Enabled = false;
            this.btnParar.Location = new System.Drawing.Point(217, 3);
            this.btnParar.Name = "btnParar";
            this.btnParar.Size = new System.Drawing.Size(103, 19);
            this.btnParar.TabIndex = 1;
            this.btnParar.Text = "Parar";
            this.btnParar.UseVisualStyleBackColor = true;
            this.btnParar.Click += new System.EventHandler(this.btnParar_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = "ZalleDex está ejecutándose minimizado";
            this.notifyIcon1.BalloonTipTitle = "ZalleDex";
            this.notifyIcon1.ContextMenuStrip = this.ctxMenuNotifyIcon;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "ZalleDex";
            this.notifyIcon1.Visible = true;
            // 
            // ctxMenuNotifyIcon
            // 
            this.ctxMenuNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ocultarToolStripMenuItem,
            this.toolStripSeparator2,
            this.mostrarToolStripMenuItem,
            this.toolStripSeparator3,
            this.cerrarToolStripMenuItem});
            this.ctxMenuNotifyIcon.Name = "ctxMenuNotifyIcon";
            this.ctxMenuNotifyIcon.Size = new System.Drawing.Size(112, 82);
            // 
            // ocultarToolStripMenuItem
            // 
            this.ocultarToolStripMenuItem.Name = "ocultarToolStripMenuItem";
            this.ocultarToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.ocultarToolStripMenuItem.Text = "Ocultar";
            this.ocultarToolStripMenuItem.Click += new System.EventHandler(this.ocultarToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(108, 6);
            // 
            // mostrarToolStripMenuItem
            // 
            this.mostrarToolStripMenuItem.Name = "mostrarToolStripMenuItem";
            this.mostrarToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.mostrarToolStripMenuItem.Text = "Mostrar";
            this.mostrarToolStripMenuItem.Click += new System.EventHandler(this.mostrarToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(108, 6);
            // 
            // cerrarToolStripMenuItem
            // 
            this.cerrarToolStripMenuItem.Name = "cerrarToolStripMenuItem";
            this.cerrarToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.cerrarToolStripMenuItem.Text = "Salir";
            this.cerrarToolStripMenuItem.Click += new System.EventHandler(this.cerrarToolStripMenuItem_Click);
            // 
            // timerProgresoCampanya
            // 
            this.timerProgresoCampanya.Enabled = true;
            this.timerProgresoCampanya.Interval = 3000;
            this.timerProgresoCampanya.Tick += new System.EventHandler(this.timerProgresoCampanya_Tick);
            // 
            // timerBuscaCampanyas
            // 
            this.timerBuscaCampanyas.Interval = 6000;
            this.timerBuscaCampanyas.Tick += new System.EventHandler(this.timerBuscaCampanyas_Tick);
            // 
            // dsEmpezarCampanyas1
            // 
            this.dsEmpezarCampanyas1.DataSetName = "DsEmpezarCampanyas1";
            this.dsEmpezarCampanyas1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // taCampanya
            // 
            this.taCampanya.ClearBeforeFill = true;
            // 
            // timerZalleDexRed
            // 
            this.timerZalleDexRed.Interval = 180000;
            this.timerZalleDexRed.Tick += new System.EventHandler(this.timerZalleDexRed_Tick);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "Ayuda.chm";
            // 
            // mostrarAyudaToolStripMenuItem
            // 
            this.mostrarAyudaToolStripMenuItem.Name = "mostrarAyudaToolStripMenuItem";
            this.mostrarAyudaToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.mostrarAyudaToolStripMenuItem.Text = "Mostrar ayuda";
            this.mostrarAyudaToolStripMenuItem.Click += new System.EventHandler(this.mostrarAyudaToolStripMenuItem_Click);
            // 
            // ctrCampanyaActual1
            // 
            this.ctrCampanyaActual1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrCampanyaActual1.IdCampanya = 0;
            this.ctrCampanyaActual1.Location = new System.Drawing.Point(0, 0);
            this.ctrCampanyaActual1.Name = "ctrCampanyaActual1";
            this.ctrCampanyaActual1.Size = new System.Drawing.Size(323, 497);
            this.ctrCampanyaActual1.TabIndex = 0;
            // 
            // ctrMostrarProgresoCampanya1
            // 
            this.ctrMostrarProgresoCampanya1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrMostrarProgresoCampanya1.EnvioCampanya = null;
            this.ctrMostrarProgresoCampanya1.Location = new System.Drawing.Point(0, 0);
            this.ctrMostrarProgresoCampanya1.Name = "ctrMostrarProgresoCampanya1";
            this.ctrMostrarProgresoCampanya1.Size = new System.Drawing.Size(469, 523);
            this.ctrMostrarProgresoCampanya1.TabIndex = 0;
            // 
            // FrmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 571);
            this.Controls.Add(this.splitGeneral);
            this.Controls.Add(this.barraEstado);
            this.Controls.Add(this.menuGeneral);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuGeneral;
            this.Name = "FrmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZalleDex Beta";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPrincipal_FormClosed);
            this.Shown += new System.EventHandler(this.FrmPrincipal_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrincipal_FormClosing);
            this.Load += new System.EventHandler(this.FrmPrincipal_Load);
            this.menuGeneral.ResumeLayout(false);
            this.menuGeneral.PerformLayout();
            this.barraEstado.ResumeLayout(false);
            this.barraEstado.PerformLayout();
            this.splitGeneral.Panel1.ResumeLayout(false);
            this.splitGeneral.Panel2.ResumeLayout(false);
            this.splitGeneral.ResumeLayout(false);
            this.splitCampanyasAcciones.Panel1.ResumeLayout(false);
            this.splitCampanyasAcciones.Panel2.ResumeLayout(false);
            this.splitCampanyasAcciones.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ctxMenuNotifyIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsEmpezarCampanyas1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip barraEstado;
        private System.Windows.Forms.SplitContainer splitGeneral;
        /// <summary>
        /// Receives each new send from Empezar.
        /// </summary>
        private RalmeTec.Controles.CtrMostrarProgresoCampanya ctrMostrarProgresoCampanya1;
        private System.Windows.Forms.SplitContainer splitCampanyasAcciones;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnEmpezar;
        private System.Windows.Forms.Button btnParar;
        private RalmeTec.Datasets.DsEmpezarCampanya dsEmpezarCampanyas1;
        /// <summary>
        /// Shows the campaign whose id ActualizarCampanyaActual sets, with 0 for none.
        /// </summary>
        private RalmeTec.Controles.CtrCampanyaActual ctrCampanyaActual1;
        /// <summary>
        /// ClearBeforeFill is true, so each fill replaces the rows instead of adding to them.
        /// </summary>
        private RalmeTec.Datasets.DsEmpezarCampanyaTableAdapters.CAMPANYATableAdapter taCampanya;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Tray icon whose menu offers hide, show and exit; its balloon is shown each time the form
        /// hides.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip ctxMenuNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem ocultarToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mostrarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem galeríaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verGaleríaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ayudaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem acercaDeToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel lblEtqDisDetectados;
        private System.Windows.Forms.ToolStripStatusLabel lblCantDetectados;
        private System.Windows.Forms.ToolStripStatusLabel lblEtqCantEnviados;
        private System.Windows.Forms.ToolStripStatusLabel lblCantEnviados;
        private System.Windows.Forms.ToolStripMenuItem registroToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registroZalleDexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem configurarOpcionesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem verEstadísticasToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel lblEtqCampanya;
        private System.Windows.Forms.ToolStripStatusLabel lblCampanya;
        /// <summary>
        /// 3000 ms, always on.
        /// </summary>
        private System.Windows.Forms.Timer timerProgresoCampanya;
        /// <summary>
        /// 6000 ms, on only while Empezar waits for a campaign or after it fails.
        /// </summary>
        private System.Windows.Forms.Timer timerBuscaCampanyas;
        /// <summary>
        /// Runs the detected and sent counter queries for the current campaign.
        /// </summary>
        private RalmeTec.Datasets.DsProgresoCampanyaTableAdapters.QueriesTableAdapter queriesTableAdapter1;
        private System.Windows.Forms.ToolStripStatusLabel lblError;
        protected System.Windows.Forms.MenuStrip menuGeneral;
        protected System.Windows.Forms.ToolStripMenuItem campañaToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem nuevaCampañaToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem gestionarCampañasToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem salirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem configurarToolStripMenuItem;
        /// <summary>
        /// Its interval comes from configuration in network mode; it stays off in autonomous mode.
        /// </summary>
        private System.Windows.Forms.Timer timerZalleDexRed;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem cerrarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versiónToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem actualizarToolStripMenuItem1;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.ToolStripMenuItem mostrarAyudaToolStripMenuItem;

        #endregion

    }
}
