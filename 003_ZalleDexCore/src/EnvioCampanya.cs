namespace ZalleDexCore
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Threading;
    using System.Runtime.CompilerServices;
    using InTheHand.Net;
    using InTheHand.Net.Bluetooth;
    using InTheHand.Net.Sockets;
    using ZalleDexBD;
    using Brecham.Obex;
    using ZalleDexBD.DataSets.DsControlEnvioABluetoothTableAdapters;
    using Microsoft.Win32;
    using ZalleDexBD.DataSets.DsEnvioABluetoothTableAdapters;
    using ZalleDexBD.DataSets.DsSincronizacionPendientesYDetectadosTableAdapters;
    using System.Net.Sockets;
    
    /// <summary>
    /// Holds one campaign's settings and run state; at most one main thread runs per instance,
    /// because EmpezarCampanya stops and joins the previous one before starting another.
    /// </summary>
    public class EnvioCampanya
    {
        /// <summary>
        /// Decides which capability name SeleccionarArchivo asks about for a file; texto needs no
        /// capability check at all.
        /// </summary>
        public enum TipoArchivoEnvio
        {
            video,
            audio,
            imagen,
            texto,
			aplicacionJava
        }
        /// <summary>
        /// Outcome reported per device through ProcesadaConexionBluetooth: conectando just before
        /// connecting, then one of aceptado, timeout, rechazado or error; noFormatoValido when no
        /// listed file suits the device and nothing is sent.
        /// </summary>
        public enum TipoProcesamientoConexionBluetooth
        {
            aceptado,
            rechazado,
            error,
            noFormatoValido,
            conectando,
            timeout
        }
        public delegate void ArranqueCampanyaDelegate(DateTime fInicioReal);
        public delegate void NuevosDispositivosdetectadosDelegate(BluetoothDeviceInfo[] dispositivos);
        public delegate void FinCampanyaDelegate(DateTime fFinReal);
        public delegate void ErrorProducidoDelegate(string descripcion);
        public delegate void ProcesadaConexionBluetoothDelegate(BluetoothDeviceInfo dispositivo, TipoProcesamientoConexionBluetooth tipoProcesado);
        /// <summary>
        /// One file the campaign can send: extension is lowercased into capability names,
        /// rutaFichero is the file opened for sending, nombreArchivo is the name given to the
        /// receiving device, and idRecurso is stored with the contact row.
        /// </summary>
        public class ObjetoEnviable
        {
            public TipoArchivoEnvio tipoArchivo;
            public string rutaFichero;
            public string extension;
            public string nombreArchivo;
            public int idRecurso;
            public ObjetoEnviable(TipoArchivoEnvio unTipoArchivo, string unaRutaFichero, string unaExtension, string unNombreArchivo, int  unIdRecurso)
            {
                tipoArchivo = unTipoArchivo;
                rutaFichero = unaRutaFichero;
                extension = unaExtension;
                nombreArchivo = unNombreArchivo;
                idRecurso = unIdRecurso;
            }
            /// <summary>
            /// Default item: a text entry with empty strings and idRecurso -1; as texto it passes
            /// SeleccionarArchivo without any capability check.
            /// </summary>
            public ObjetoEnviable()
            {
                tipoArchivo = EnvioCampanya.TipoArchivoEnvio.texto;
                rutaFichero = "";
                extension = "";
                nombreArchivo = "";
                idRecurso = -1;
            }
        }
        /// <summary>
        /// Number of worker threads started per run, all draining the same queue.
        /// </summary>
        private const int kMaxHilosEnvio = 6;
        /// <summary>
        /// Length of the address prefix used as the lookup key when a device's user agent is
        /// fetched from the database.
        /// </summary>
        private const int kLongitudCabeceraDireccionMACBluetooth = 6;
        private readonly DateTime fechaInicio;
        private readonly DateTime fechaFin;
		private List<ObjetoEnviable> listaFicheros;
		private readonly int idCampanya;
        /// <summary>
        /// enCurso and finalizada are objects rather than plain bools so they can serve as lock
        /// targets; every read and write of valor in this class takes that lock.
        /// </summary>
        private ClasesCompartidas.ObjetoBool enCurso;
        private ClasesCompartidas.ObjetoBool finalizada;
		private Thread hiloPrincipal;
        private Thread[] listaHilosEnvio;
        /// <summary>
        /// Rebuilt by SincronizarPendientesYDetectados after each discovery and drained by the
        /// workers; every access locks the queue object itself.
        /// </summary>
        private Queue<BluetoothDeviceInfo> colaDispositivosPendientesEnvio;
        private BluetoothDeviceInfo[] listaDispositivosDetectados;
        /// <summary>
        /// Wakes the main thread for the next discovery; set by the first worker to find the queue
        /// empty, or by a worker that is ending on a failure.
        /// </summary>
        private AutoResetEvent autoReset;
        /// <summary>
        /// Written by a failing worker and rethrown by the main thread when it wakes; reset to null
        /// at the start of each run.
        /// </summary>
        private Exception errorHiloEnvio;
        /// <summary>
        /// True while a discovery request is outstanding, so that of several idle workers only one
        /// sets autoReset; the main thread clears it once the queue is rebuilt.
        /// </summary>
        private ClasesCompartidas.ObjetoBool avisoFinDispositivosMandado;
		private int msTiempoMinimoEntreBusquedasDispositivos;
		private int msTiempoEsperaHiloQueEnviaComprobMasDispositivos;
		/// <summary>
		/// Limits passed to the database when deciding whether a device was already handled, and
		/// written into its contact row while a send is in progress.
		/// </summary>
		private short numeroIntentosConexion;
		private short numeroIntentosconexionError;
		/// <summary>
		/// Name written to the local Bluetooth adapter's registry entries at the start of each run.
		/// </summary>
		private string remitente;
		public event ArranqueCampanyaDelegate ArranqueCampanya;
		public event NuevosDispositivosdetectadosDelegate NuevosDispositivosDetectados;
		public event FinCampanyaDelegate FinCampanya;
		public event ErrorProducidoDelegate ErrorProducido;
        public event ProcesadaConexionBluetoothDelegate ProcesadaConexionBluetooth;

        public DateTime FechaInicio
        {
            get
            {
                return fechaInicio;
            }
        }
        public DateTime FechaFin
        {
            get
            {
                return fechaFin;
            }
        }

        /// <summary>
        /// Returns the constructor's list itself, not a copy; workers read it while they send.
        /// </summary>
        public List<ObjetoEnviable> ListaFicheros
        {
            get
            {
                return listaFicheros;
            }
        }
        /// <summary>
        /// True from the moment the campaign is recorded as in progress until the run ends, fails
        /// or is aborted.
        /// </summary>
        public bool EnCurso
        {
            get
            {
                bool retorno;
                lock (enCurso)
                {
                    retorno = enCurso.valor;
                }
                return retorno;
            }
        }
        /// <summary>
        /// True only after a run reaches its end date normally; an aborted or failed run leaves it
        /// false.
        /// </summary>
        public bool Finalizada
        {
            get
            {
                bool retorno;
                lock (finalizada)
                {
                    retorno = finalizada.valor;
                }
                return retorno;
            }
        }
        public int IdCampanya
        {
            get
            {
                return idCampanya;
            }
        }

        /// <summary>
        /// Builds a new array under the lock, so callers get a snapshot that later discoveries do
        /// not change.
        /// </summary>
        public BluetoothDeviceInfo[] ListaDispositivosDetectados
        {
            get
            {
                BluetoothDeviceInfo[] retorno = null;
                lock (listaDispositivosDetectados)
                {
                    retorno = new BluetoothDeviceInfo[listaDispositivosDetectados.Length];
                    Array.Copy(listaDispositivosDetectados, retorno, listaDispositivosDetectados.Length);
                }
                return retorno;
            }
        }

        /// <summary>
        /// Read once when the main thread starts, so a change takes effect on the next run, not the
        /// current one.
        /// </summary>
        public int MsTiempoMinimoEntreBusquedasDispositivos
        {
            get
            {
                return msTiempoMinimoEntreBusquedasDispositivos;
            }
            set
            {
                msTiempoMinimoEntreBusquedasDispositivos = value;
            }
        }
        /// <summary>
        /// Each worker copies this once when it starts, so a change reaches only workers started
        /// later.
        /// </summary>
        public int MsTiempoEsperaHiloQueEnviaComprobMasDispositivos
        {
            get
            {
                return msTiempoEsperaHiloQueEnviaComprobMasDispositivos;
            }
            set
            {
                msTiempoEsperaHiloQueEnviaComprobMasDispositivos = value;
            }
        }

        /// <summary>
        /// Dates, files, attempt limits and sender name are fixed per instance; only the two timing
        /// properties can be changed after construction.
        /// </summary>
        public EnvioCampanya(int unIdCampanya, DateTime unaFechaInicio, DateTime unaFechaFin, List<ObjetoEnviable> unaListaFicheros, 
            short unNumeroIntentosConexion, short unNumeroIntentosConexionError, string unRemitente)
		{
			idCampanya = unIdCampanya;
			fechaInicio = unaFechaInicio;
			fechaFin = unaFechaFin;
			listaFicheros = unaListaFicheros;
            enCurso = new ClasesCompartidas.ObjetoBool(false);
            finalizada = new ClasesCompartidas.ObjetoBool(false);
            hiloPrincipal = null;
            listaHilosEnvio = null;
            colaDispositivosPendientesEnvio = new Queue<BluetoothDeviceInfo>();
            listaDispositivosDetectados = new BluetoothDeviceInfo[0];
            autoReset = new AutoResetEvent(false);
            avisoFinDispositivosMandado = new ClasesCompartidas.ObjetoBool(false);
			// The class subscribes its own empty handlers, and the shown code never removes them,
			// so each event has a subscriber and the null checks before raising them pass.
			ArranqueCampanya += EnvioCampanya_ArranqueCampanya;
			FinCampanya += EnvioCampanya_FinCampanya;
			ErrorProducido += EnvioCampanya_ErrorProducido;
			NuevosDispositivosDetectados += EnvioCampanya_NuevosDispositivosDetectados;
			ProcesadaConexionBluetooth += EnvioCampanya_ProcesadaConexionBluetooth;
			// Defaults: idle workers recheck the queue every 2 s, and discoveries start at least
			// 10 s apart.
			msTiempoEsperaHiloQueEnviaComprobMasDispositivos = 2000;
			msTiempoMinimoEntreBusquedasDispositivos = 10000;
			numeroIntentosConexion = unNumeroIntentosConexion;
			numeroIntentosconexionError = unNumeroIntentosConexionError;
			remitente = unRemitente;

			// Cargamos los datos de Wurfl antes de nada.
			Wurfl.ProcesarArchivoXml();
		}

		/// <summary>
		/// Can be called while a run is active: it aborts that run, waits for its cleanup and
		/// starts a fresh main thread, which itself waits for the start date.
		/// </summary>
		public void EmpezarCampanya()
		{
			// Paramos la campaña que pudiera haber arrancada.
			this.PararCampanya();
			// The stopped run's abort handler clears the shared state and records the campaign as
			// aborted, so it must have finished before the new run starts.
			if (hiloPrincipal != null) hiloPrincipal.Join();

			// Iniciamos el Hilo Principal.
            hiloPrincipal = new Thread(new ThreadStart(this.HiloPrincipal));
            hiloPrincipal.Priority = ThreadPriority.Highest;
			hiloPrincipal.Start();
		}
		/// <summary>
		/// Returns without waiting for the abort to finish; a caller that needs the run fully
		/// stopped must join the thread, as EmpezarCampanya does. Any exception from checking or
		/// aborting the thread is caught and dropped.
		/// </summary>
		public void PararCampanya()
		{
            try
            {
                // Matamos el hilo de la campaña.
                if (hiloPrincipal != null)
                {
                    if (hiloPrincipal.ThreadState != ThreadState.Stopped)
                    {
                        hiloPrincipal.Abort();
                    }
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
            }
		}
        /// <summary>
        /// Per run: rename the adapter, wait for the start, record the run and raise
        /// ArranqueCampanya, discover and queue devices, start the workers, rediscover on demand
        /// until fechaFin, then stop the workers, record the end and raise FinCampanya. Any
        /// exception, an abort included, goes to the single handler below.
        /// </summary>
        private void HiloPrincipal()
        {
            int i;
            ZalleDexBD.DataSets.DsControlEnvioABluetoothTableAdapters.QueriesTableAdapter taQueriesControlEnvio = null;
            bool abortadoForzado = false;
            

            DateTime cuandoEmpiezaBusqueda = DateTime.Now;
            // Fixed for the whole run from the property's current value; with the default of 10000
            // ms this is 10 s.
            TimeSpan tiempoMinimoEntreBusquedas = new TimeSpan(0, 0, 0, 0, msTiempoMinimoEntreBusquedasDispositivos);
            TimeSpan tiempo;
            try
            {
                taQueriesControlEnvio = new ZalleDexBD.DataSets.DsControlEnvioABluetoothTableAdapters.QueriesTableAdapter();
                abortadoForzado = false;
                errorHiloEnvio = null;

                // Cambiamos el nombre del Bluetooth que aparece en las conexiones (mientras la aplicación esté abierta).
                CambiarNombreBluetooth(remitente);

                // Comprobamos si estamos dentro del intervalo que hemos programado.
                if (DateTime.Now <= this.fechaInicio)
                {
                    // Si todavía no estamos dentro del intervalo, Esperamos hasta la hora de inicio.
                    // Thread.Sleep takes at most Int32.MaxValue ms (about 24.8 days), so a longer wait
                    // goes in steps of that length.
                    tiempo = this.fechaInicio - DateTime.Now;
                    while (tiempo > TimeSpan.Zero)
                    {
                        Thread.Sleep(tiempo.TotalMilliseconds < int.MaxValue ? tiempo : TimeSpan.FromMilliseconds(int.MaxValue));
                        tiempo = this.fechaInicio - DateTime.Now;
                    }
                }

                // Marcamos la campaña como iniciada.
                taQueriesControlEnvio.PonerCampanyaEnCurso(idCampanya);
                lock (enCurso)
                {
                    enCurso.valor = true;
                }
                lock (finalizada)
                {
                    finalizada.valor = false;
                }
                if (ArranqueCampanya != null)
                {
                    ArranqueCampanya(DateTime.Now);
                }

                // Arrancamos la campaña propiamente dicha.
                // Buscamos dispositivos iniciales para mandar
                if (DateTime.Now <= this.fechaFin)
                {
                    lock (listaDispositivosDetectados)
                    {
                        listaDispositivosDetectados = ZalleDexCommunication.DescubrirDispositivosBluetooth();
                    }
                    cuandoEmpiezaBusqueda = DateTime.Now;

                    // Informamos a los interesados sobre los nuevos dispositivos encontrados.
                    if (NuevosDispositivosDetectados != null)
                    {
                        NuevosDispositivosDetectados(this.ListaDispositivosDetectados);
                    }

                    // Actualizamos la BD para mantener sincronizados los pendientes de mandar y los encontrados.
                    SincronizarPendientesYDetectados();

                    //Arrancamos los hilos de envio             
                    listaHilosEnvio = new Thread[kMaxHilosEnvio];
                    for (i = 0; i < kMaxHilosEnvio; i++)
                    {
                        listaHilosEnvio[i] = new Thread(new ThreadStart(this.HiloQueEnvia));
                        listaHilosEnvio[i].Start();
                    }
                }
                // The end date is checked only between wake-ups. The loop ends on the first wake
                // after fechaFin, which comes when a worker finds the queue empty or fails.
                while (DateTime.Now <= this.fechaFin)
                {
                    // El envio consiste en un hilo que espera a que algún hilo de envío se quede libre y le 
                    // manda un dispositivo nuevo si es que hay pendiente(es decir, no se bloquea hasta que
                    // hayan acabado todos).

                    autoReset.WaitOne();
                    // A worker that died on a failure ends the campaign with that failure.
                    if (errorHiloEnvio != null) throw errorHiloEnvio;
                    // Keeps other idle workers from signalling again while discovery and
                    // synchronisation run.
                    lock (avisoFinDispositivosMandado)
                    {
                        avisoFinDispositivosMandado.valor = true;
                    }

                    // Example: with the 10 s minimum, if the last discovery finished 4 s ago the
                    // thread sleeps 6 s; if it finished 12 s ago, discovery starts at once.
                    tiempo = DateTime.Now - cuandoEmpiezaBusqueda;
                    // Si no ha pasado el tiempo mínimo de búsqueda, esperamos.
                    if (tiempo < tiempoMinimoEntreBusquedas)
                    {
                        Thread.Sleep(tiempoMinimoEntreBusquedas - tiempo);
                    }

                    // The new array replaces the old one; its devices reach the queue only through
                    // SincronizarPendientesYDetectados below.
                    lock (listaDispositivosDetectados)
                    {
                        listaDispositivosDetectados = ZalleDexCommunication.DescubrirDispositivosBluetooth();
                    }
                    cuandoEmpiezaBusqueda = DateTime.Now;

                    // Informamos a los interesados sobre los nuevos dispositivos encontrados.
                    if (NuevosDispositivosDetectados != null)
                    {
                        NuevosDispositivosDetectados(ListaDispositivosDetectados);
                    }

                    // Actualizamos la BD para mantener sincronizados los pendientes de mandar y los encontrados.
                    SincronizarPendientesYDetectados();

                    // Cleared only after the queue is rebuilt, so the next worker to find it empty
                    // asks for a fresh discovery.
                    lock (avisoFinDispositivosMandado)
                    {
                        avisoFinDispositivosMandado.valor = false;
                    }
                }

                // Paramos los hilos de envio.
                PararHilosEnvio();
                // Marcamos la campaña como finalizada.
                taQueriesControlEnvio.PonerCampanyaFinalizada(idCampanya);

                lock (enCurso)
                {
                    enCurso.valor = false;
                }
                lock (finalizada)
                {
                    finalizada.valor = true;
                }
                if (FinCampanya != null)
                {
                    FinCampanya(DateTime.Now);
                }
            }
            catch (Exception excepcion)
            {
                // Workers are stopped and the pending state is emptied, so a later EmpezarCampanya
                // starts with no leftover devices. Mono raises a pending abort again at the first
                // wait (aborting the workers is one), so the abort is reset to finish this handler.
                if (excepcion is ThreadAbortException) Thread.ResetAbort();
                PararHilosEnvio();
                lock (colaDispositivosPendientesEnvio)
                {
                    colaDispositivosPendientesEnvio.Clear();
                }
                lock (listaDispositivosDetectados)
                {
                    listaDispositivosDetectados = new BluetoothDeviceInfo[0];
                }
                // Checks for the exact abort type. An abort records a fixed user-abort message and
                // ends with FinCampanya; any other failure records its own message and raises
                // ErrorProducido instead.
                if (excepcion.GetType() == System.Type.GetType("System.Threading.ThreadAbortException"))
                {
                    abortadoForzado = true;
                    taQueriesControlEnvio.PonerCampanyaAbortada("Campaña abortada por el usuario", idCampanya);
                }
                else
                {
                    taQueriesControlEnvio.PonerCampanyaAbortada(excepcion.Message, idCampanya);
                }

                lock (enCurso)
                {
                    enCurso.valor = false;
                }
                // finalizada stays false here, so Finalizada tells a normal end apart from an
                // abort, even though FinCampanya is raised for both.
                lock (finalizada)
                {
                    finalizada.valor = false;
                }
                if (!abortadoForzado)
                {
                    if (ErrorProducido != null)
                    {
                        ErrorProducido(excepcion.Message);
                    }
                }
                else
                {
                    if (FinCampanya != null)
                    {
                        FinCampanya(DateTime.Now);
                    }
                }
            }
        }
        /// <summary>
        /// Requests an abort of each worker not yet stopped and returns without waiting; if no
        /// workers were ever started, it does nothing.
        /// </summary>
        private void PararHilosEnvio()
        {
            if (listaHilosEnvio != null)
            {
                foreach (Thread hilo in listaHilosEnvio)
                {
                    if (hilo != null)
                    {
                        if (hilo.ThreadState != ThreadState.Stopped)
                        {
                            hilo.Abort();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Loops until aborted or until a failure escapes the per-device handlers. Each pass takes
        /// a device from the queue, or, if there is none, asks for a discovery and sleeps. With a
        /// device, it picks a file, records the contact, connects, sends and records the outcome.
        /// </summary>
        private void HiloQueEnvia()
        {
            BluetoothDeviceInfo dispositivo = null;
            BluetoothClient clienteBluetooth = null;
            ZalleDexBD.DataSets.DsEnvioABluetoothTableAdapters.QueriesTableAdapter taQueryEnvio = null;
            ObexHeaderCollection cabecerasObex = null;
            ZalleDexBD.DataSets.DsControlEnvioABluetoothTableAdapters.CONTACTOTableAdapter taContacto = null;
            ObjetoEnviable objetoAEnviar = null;
            // A local copy, so a later change to the property does not reach this running worker.
            int msEspera = msTiempoEsperaHiloQueEnviaComprobMasDispositivos;
            ZalleDexBD.DataSets.DsControlEnvioABluetooth.CONTACTODataTable dtContacto = null;
            short numIntentos = 0;
            short numIntentosError = 0;
            try
            {
                taQueryEnvio = new ZalleDexBD.DataSets.DsEnvioABluetoothTableAdapters.QueriesTableAdapter();
                taContacto = new ZalleDexBD.DataSets.DsControlEnvioABluetoothTableAdapters.CONTACTOTableAdapter();
                dtContacto = new ZalleDexBD.DataSets.DsControlEnvioABluetooth.CONTACTODataTable();
                cabecerasObex = new ObexHeaderCollection();

                // The same header collection is reused for every device this worker connects to.
                cabecerasObex.Add(ObexHeaderId.Count, 1);

                do
                {
                    // Only the dequeue happens under the lock; the slow send runs outside it, so
                    // other workers keep taking devices.
                    lock (colaDispositivosPendientesEnvio)
                    {
                        if (colaDispositivosPendientesEnvio.Count > 0)
                        {
                            dispositivo = colaDispositivosPendientesEnvio.Dequeue();
                        }
                        else
                        {
                            dispositivo = null;
                        }
                    }
                    
                    // Si no existen más dispositivos que enviar informaremos al hilo principal para que actualice
                    // la lista de dispositivos disponibles(con una profundidad de un dispositivo).
                    if (dispositivo == null)
                    {
                        lock (avisoFinDispositivosMandado)
                        {
                            if (!avisoFinDispositivosMandado.valor)
                            {
                                avisoFinDispositivosMandado.valor = true;

                                // Esto provocará que el hilo principal descubra nuevos dispositivos.
                                autoReset.Set();
                            }
                        }
                        // Every idle worker sleeps here, whether or not it sent the signal, then
                        // checks the queue again.
                        Thread.Sleep(msEspera);
                    }
                    else
                    {
                        // Three levels: the innermost records per-device outcomes, the middle one
                        // records an error when recording fails or the thread is aborted, and the
                        // finally disconnects in every case, including after the continue below.
                        try
                        {
                            try
                            {
                                try
                                {
                                    // An empty file list throws here, and the handlers below
                                    // record that as a rejection for this device.
                                    objetoAEnviar = SeleccionarArchivo(dispositivo, listaFicheros, taQueryEnvio);
                                    taContacto.FillByCampanyaDireccion(dtContacto, idCampanya, dispositivo.DeviceAddress.ToString());
                                    // For an existing row, the previous counters are kept in
                                    // numIntentos and numIntentosError. The row then holds the
                                    // limits until a timeout, rejection or error handler writes
                                    // counters back.
                                    if (dtContacto.Rows.Count > 0)
                                    {
                                        numIntentos = dtContacto[0].numeroIntentos;
                                        numIntentosError = dtContacto[0].numeroIntentosError;
                                        dtContacto[0].numeroIntentos = numeroIntentosConexion;
                                        dtContacto[0].numeroIntentosError = numeroIntentosconexionError;
                                        dtContacto[0].enviadoACentral = false;
                                        dtContacto[0].ningunFormatoValido = objetoAEnviar == null;
                                        taContacto.Update(dtContacto);
                                    }
                                    else
                                    {
                                        // A device seen for the first time starts from zero
                                        // attempts and zero errors; its new row is inserted with
                                        // the two limits among its values.
                                        numIntentos = 0;
                                        numIntentosError = 0;
                                        taContacto.Insert(idCampanya, dispositivo.DeviceAddress.ToString(), DateTime.Now, objetoAEnviar == null ? (int?)null : objetoAEnviar.idRecurso, 
                                        false, false, objetoAEnviar == null, false, null, numeroIntentosConexion, false, numeroIntentosconexionError, false);
                                    }
                                    if (objetoAEnviar == null)
                                    {
                                        // No listed file suits the device: the row keeps the limits
                                        // as its counters, so the device is not tried again.
                                        if (ProcesadaConexionBluetooth != null)
                                        {
                                            ProcesadaConexionBluetooth(dispositivo, TipoProcesamientoConexionBluetooth.noFormatoValido);
                                        }
                                        continue;
                                    }
                                    if (ProcesadaConexionBluetooth != null)
                                    {
                                        ProcesadaConexionBluetooth(dispositivo, TipoProcesamientoConexionBluetooth.conectando);
                                    }
                                    // conectando has already been raised, so subscribers see it
                                    // even when this connection then fails or times out.
                                    clienteBluetooth = ZalleDexCommunication.ConectarConDispositivoBluetooth(dispositivo, BluetoothService.ObexObjectPush, 30000);
                                    ZalleDexObex.MandarFicheroPorObex(clienteBluetooth, cabecerasObex, objetoAEnviar.rutaFichero, objetoAEnviar.nombreArchivo);
                                    // Only a completed send reaches this call and the aceptado
                                    // event.
                                    taQueryEnvio.PonerContactoEnviado(idCampanya, dispositivo.DeviceAddress.ToString());
                                    if (ProcesadaConexionBluetooth != null)
                                    {
                                        ProcesadaConexionBluetooth(dispositivo, TipoProcesamientoConexionBluetooth.aceptado);
                                    }
                                }
                                catch (ThreadAbortException e)
                                {
                                    throw e;
                                }
                                catch (TimeOutConexionDispositivoBlueToothException e)
                                {
                                    // Example: a device with 1 earlier attempt and 0 errors that
                                    // times out again is stored with 2 attempts and 0 errors. The
                                    // message is cut to its first 150 characters, so a
                                    // 40-character message is stored whole.
                                    taQueryEnvio.PonerContactoTimeout(e.Message.Substring(0, Math.Min(150, e.Message.Length)), numIntentos + 1, numIntentosError, idCampanya, dispositivo.DeviceAddress.ToString());
                                    if (ProcesadaConexionBluetooth != null)
                                    {
                                        ProcesadaConexionBluetooth(dispositivo, TipoProcesamientoConexionBluetooth.timeout);
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Any other failure during selection, recording, connecting or
                                    // sending counts as a rejection: attempts stay as read, and
                                    // errors go up by one.
                                    taQueryEnvio.PonerContactoRechazo(e.Message.Substring(0, Math.Min(150, e.Message.Length)), numIntentos, numIntentosError + 1, idCampanya, dispositivo.DeviceAddress.ToString());
                                    if (ProcesadaConexionBluetooth != null)
                                    {
                                        ProcesadaConexionBluetooth(dispositivo, TipoProcesamientoConexionBluetooth.rechazado);
                                    }
                                }
                            }
                            catch (ThreadAbortException e)
                            {
                                taQueryEnvio.PonerContactoError(e.Message.Substring(0, Math.Min(150, e.Message.Length)), numIntentos, numIntentosError + 1, idCampanya, dispositivo.DeviceAddress.ToString());
                                if (ProcesadaConexionBluetooth != null)
                                {
                                    ProcesadaConexionBluetooth(dispositivo, TipoProcesamientoConexionBluetooth.error);
                                }
                                throw e;
                            }
                            catch (Exception e)
                            {
                                taQueryEnvio.PonerContactoError(e.Message.Substring(0, Math.Min(150, e.Message.Length)), numIntentos, numIntentosError + 1, idCampanya, dispositivo.DeviceAddress.ToString());
                                if (ProcesadaConexionBluetooth != null)
                                {
                                    ProcesadaConexionBluetooth(dispositivo, TipoProcesamientoConexionBluetooth.error);
                                }
                            }
                        }
                        finally
                        {
                            ZalleDexCommunication.DesconectarDeBluetooth(clienteBluetooth);
                        }
                    }
                } while (true);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                // A failure outside the per-device handlers (such as the database failing while a
                // handler records the outcome) ends this worker, so the main thread is woken to end
                // the campaign with it instead of waiting for workers that are gone.
                errorHiloEnvio = e;
                autoReset.Set();
            }
        }
        /// <summary>
        /// Returns the first file in list order that the device supports, or null if none does.
        /// Without a user agent for the address prefix, it returns the first file of any type; an
        /// empty list throws.
        /// </summary>
        private ObjetoEnviable SeleccionarArchivo(BluetoothDeviceInfo dispositivo, List<ObjetoEnviable> listaFicheros, ZalleDexBD.DataSets.DsEnvioABluetoothTableAdapters.QueriesTableAdapter taQueriesEnvio)
        {
            ObjetoEnviable retorno = null;
            string strCapacidad;
            bool encontrado = false;
            string userAgent;

            if (listaFicheros.Count == 0)
            {
                throw new Exception("No existe ningún fichero definido para mandar por Bluetooth");
            }
            // Obtenemos el user agent o en su defecto el código MAC(6 dígitos iniciales de la dirección)
            userAgent = taQueriesEnvio.ObtenerUserAgent(dispositivo.DeviceAddress.ToString().Substring(0,kLongitudCabeceraDireccionMACBluetooth));
            if (userAgent == null)
            {
                retorno = listaFicheros[0];
            }
            else
            {
                foreach (ObjetoEnviable objeto in listaFicheros)
                {
                    switch (objeto.tipoArchivo)
                    {
                        case TipoArchivoEnvio.video:
                            switch (objeto.extension.ToLower())
                            {
                                case "3gp":
                                    strCapacidad = "video_3gpp";
                                    break;
                                case "3gp2":
                                    strCapacidad = "video_3gpp2";
                                    break;
                                default:
                                    strCapacidad = "video_" + objeto.extension.ToLower();
                                    break;
                            }
                            encontrado = Wurfl.SoportaCapacidad(userAgent, strCapacidad);
                            if (encontrado)
                            {
                                retorno = objeto;
                            }
                            break;
                        case TipoArchivoEnvio.audio:
                            strCapacidad = objeto.extension.ToLower();
                            encontrado = Wurfl.SoportaCapacidad(userAgent, strCapacidad);
                            if (encontrado)
                            {
                                retorno = objeto;
                            }
                            break;
                        case TipoArchivoEnvio.imagen:
                            switch (objeto.extension.ToLower())
                            {
                                case "jpeg":
                                    strCapacidad = "picture_jpg";
                                    break;
                                default:
                                    strCapacidad = "picture_" + objeto.extension.ToLower();
                                    break;
                            }
                            encontrado = Wurfl.SoportaCapacidad(userAgent, strCapacidad);
                            if (encontrado)
                            {
                                retorno = objeto;
                            }
                            break;
                        // Text is chosen without any capability check, so files listed after a
                        // text file are never considered.
                        case TipoArchivoEnvio.texto:
                            retorno = objeto;
                            break;
                        case TipoArchivoEnvio.aplicacionJava:
                            strCapacidad = "j2me_" + objeto.extension.ToLower();
                            encontrado = Wurfl.SoportaCapacidad(userAgent, strCapacidad);
                            if (encontrado)
                            {
                                retorno = objeto;
                            }
                            break;
                        default:
                            throw new Exception("Tipo de archivo desconocido:" + objeto.tipoArchivo);
                    }
                    // The loop stops at the first match, so the order of listaFicheros is the
                    // priority order.
                    if (retorno != null)
                    {
                        break;
                    }
                }
            }
            return retorno;
        }
        /// <summary>
        /// Rebuilds the queue from the latest discovery: devices still queued from before are
        /// dropped and come back only if found again. Only smartphones and cell phones are
        /// considered, and each queued one has its terminal row inserted or refreshed with its
        /// current name.
        /// </summary>
        private void SincronizarPendientesYDetectados()
        {
            ZalleDexBD.DataSets.DsSincronizacionPendientesYDetectadosTableAdapters.QueriesTableAdapter taQueriesSincronizacion
                = new ZalleDexBD.DataSets.DsSincronizacionPendientesYDetectadosTableAdapters.QueriesTableAdapter();
            Nullable<int> enviado;
            ZalleDexBD.DataSets.DsSincronizacionPendientesYDetectadosTableAdapters.TERMINALTableAdapter taTerminalSincronizacion
                = new ZalleDexBD.DataSets.DsSincronizacionPendientesYDetectadosTableAdapters.TERMINALTableAdapter();
            ZalleDexBD.DataSets.DsSincronizacionPendientesYDetectados.TERMINALDataTable dtTerminalSincronizacion
                = new ZalleDexBD.DataSets.DsSincronizacionPendientesYDetectados.TERMINALDataTable();

            // Both locks are held, in this order, so workers cannot dequeue from a half-built
            // queue.
            lock (listaDispositivosDetectados)
            {
                lock (colaDispositivosPendientesEnvio)
                {
                    colaDispositivosPendientesEnvio.Clear();
                    foreach (BluetoothDeviceInfo dispositivo in this.listaDispositivosDetectados)
                    {
                        if (dispositivo.ClassOfDevice.Device == DeviceClass.SmartPhone ||
                                        dispositivo.ClassOfDevice.Device == DeviceClass.CellPhone)
                        {
                            // A non-null, non-zero result means the database counts this contact
                            // as done under the given limits, so the device is skipped and its
                            // terminal row is left untouched.
                            enviado = taQueriesSincronizacion.ContactoRealizado(idCampanya, dispositivo.DeviceAddress.ToString(),numeroIntentosConexion,numeroIntentosconexionError);
                            if (enviado != null && enviado != 0)
                            {
                                continue;
                            }
                            colaDispositivosPendientesEnvio.Enqueue(dispositivo);
                            taTerminalSincronizacion.FillByDireccion(dtTerminalSincronizacion, dispositivo.DeviceAddress.ToString());
                            if (dtTerminalSincronizacion.Count == 0)
                            {
                                taTerminalSincronizacion.Insert(dispositivo.DeviceAddress.ToString(), dispositivo.DeviceName, false);
                            }
                            else
                            {
                                dtTerminalSincronizacion[0].nombre = dispositivo.DeviceName;
                                dtTerminalSincronizacion[0].enviadoACentral = false;
                                taTerminalSincronizacion.Update(dtTerminalSincronizacion);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes the name to every entry under the opened key that has a Device Parameters subkey;
        /// entries without it are skipped. Any failure, such as the key being absent or the write
        /// being refused, is swallowed and the run continues.
        /// </summary>
        private void CambiarNombreBluetooth(string nuevoNombreBluetooth)
        {
            RegistryKey cachePath = null;
            RegistryKey deviceRegistryKey;
            RegistryKey deviceParameterPath;

            byte[] name = null;
            int indice = 0;
            try
            {
                name = PasarStringAHexadecimal(nuevoNombreBluetooth);
                using (cachePath = Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Enum\\USB\\Vid_0a12&Pid_0001"))
                {
                    indice = 0;
                    foreach (string deviceName in cachePath.GetSubKeyNames())
                    {
                        using (deviceRegistryKey = cachePath.OpenSubKey(deviceName))
                        using (deviceParameterPath = deviceRegistryKey.OpenSubKey("Device Parameters", true))
                        {
                            indice++;
                            if (deviceParameterPath != null)
                            {
                                deviceParameterPath.SetValue("Local Name", name);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Maps each character to one byte holding its code, so an 8-character name gives 8 bytes
        /// with no terminator. A character above 255 makes Convert.ToByte throw, which the caller's
        /// empty catch absorbs.
        /// </summary>
        private byte[] PasarStringAHexadecimal(string cadena)
        {
            byte[] retorno = new byte[cadena.Length];
            for (int i = 0; i < cadena.Length; i++)
            {
                retorno[i] = Convert.ToByte(cadena[i]);
            }
            return retorno;
        }
        #region Manejadores Eventos
        /// <summary>
        /// Empty handlers subscribed in the constructor; they do nothing beyond keeping each event
        /// non-null.
        /// </summary>
        private void EnvioCampanya_FinCampanya(DateTime fFinReal)
        {
        }
        private void EnvioCampanya_ArranqueCampanya(DateTime fInicioReal)
        {
        }
        private void EnvioCampanya_ErrorProducido(string descripcion)
        {
        }
        private void EnvioCampanya_NuevosDispositivosDetectados(BluetoothDeviceInfo[] dispositivos)
        {
        }
        private void EnvioCampanya_ProcesadaConexionBluetooth(BluetoothDeviceInfo dispositivo, TipoProcesamientoConexionBluetooth tipoProcesado)
        {
        }
        #endregion
    }
}
