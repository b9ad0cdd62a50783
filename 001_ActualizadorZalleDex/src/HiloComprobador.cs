using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml;
using System.Net;
using System.Threading;
using System.Diagnostics;

using ActualizadorZalleDex.Utilidad;
using ActualizadorZalleDex.ParseoXML;
using ActualizadorZalleDex.SWActualizacion;
using System.CodeDom.Compiler;
using System.Web.Services;
using SystemLog;

namespace ActualizadorZalleDex
{
    /// <summary>
    /// Clase usada por el thread para mantener la comprobación de actualizaciones.
    /// </summary>
    public class HiloComprobador
	{
		// Variables
		//******************************************************

        private TimeSpan timeoutComprobaciones;
		private SystemLog.SystemLog logActualizador;
        private ICredentials credencialesConexion;

		// Diccionario que almacena la aplicación con una lista de acciones pendientes
        private Dictionary<String, List<AccionPendiente>> accionesPendientes;
        // Diccionario que almacena la aplicación con la lista de acciones realizadas en la comprobación, para notificarla
        private Dictionary<String, List<AccionPendiente>> accionesRealizadas;

        // Caso especial de acción pendiente. Se usada cuando para alguna aplicación hay necesidad de mover un archivo destino. Como en el caso del executable que no puede sobreescribirse si está en ejecución. En este caso la acción se guarda como pendiente, y el executable se copia en la carpeta temporal.
        private class AccionPendiente
        {
            // Nombre del fichero a mover
            public String fuente;
            // Directorio destino del fichero a mover
            public String destino;

            public AccionPendiente() { fuente = ""; destino = ""; }

            public AccionPendiente(String unaFuente, String unDestino) { fuente = unaFuente; destino = unDestino; }
        }

        /// <summary>
        /// Constructor. Crea la conexión con el log de errores. Inicializa las variables usadas para realizar las acciones de actualización. Y obtiene el timeout entre comprobaciones.
        /// </summary>
        
        private kConstantes kConst;

        // Datos leídos del fichero de claves
        private string usuario;
        private string password;
        private string idioma;

		public HiloComprobador()
		{
			kConst = new kConstantes();
            logActualizador = new SystemLog.SystemLog(kConst.kRutaFicheroLogs);
            credencialesConexion = CredentialCache.DefaultNetworkCredentials;
			accionesPendientes = new Dictionary<String, List<AccionPendiente>>();
            accionesRealizadas = new Dictionary<String, List<AccionPendiente>>();
			usuario    = "";
			password   = "";
			idioma     = "";

            try
            {
                // The setting is read as minutes. A missing or non-numeric value falls back to 60
                // minutes instead of stopping the constructor.
                timeoutComprobaciones = new TimeSpan(0, int.Parse(ConfigurationSettings.AppSettings["timeoutComprobaciones"]), 0);
            }
            catch
            {
                timeoutComprobaciones = new TimeSpan(0, 60, 0); //Por defecto es 1 hora
            }
        }

        /// <summary>
        /// Realiza las acciones necesarias para comprobar las actualizaciones. Abre el fichero de configuración. Obtiene el timeout para conectarse. Realiza las acciones de actualización con la función RealizarAccion. Guarda en el diccionario de acciones pendientes las acciones que no se han podido realizar. Si se han podido realizar se guarda la aplicación en el fichero de aplicaciones actualizadas para notificar.  Y si hay borrado de archivos, llama a la función que se encarga de ello.
        /// </summary>
        public void Comprobar()
        {
            DateTime tiempoComprobacionInicial = DateTime.Now;
            XMLActualizaciones xmlActualizaciones = null;
            String ficheroConfig;
            Dictionary<String, List<AccionPendiente>> accionesPendientesAlmacenar = null;
            SWActualizacion.actualizacion SWAct = null;
            TimeSpan tiempoEspera = new TimeSpan(0, 0, 0);
			
            try
            {
                xmlActualizaciones = new XMLActualizaciones();
                 accionesPendientesAlmacenar = new Dictionary<String, List<AccionPendiente>>();
                 // One service proxy is reused for every iteration. Its credentials are reassigned
                 // at the top of each pass, so a later change to credencialesConexion takes effect
                 // on the next check.
                 SWAct = new SWActualizacion.actualizacion();
                
				while(true)
                {
                    try
                    {
                        tiempoComprobacionInicial = DateTime.Now;
                        SWAct.Credentials = credencialesConexion;

                        // Comprobar si está creado el fichero de configuración
                        if (!File.Exists(kConst.kRutaFicheroConfiguracion))
                        {
                            // Writes an empty root, so the first load finds no applications and
                            // the local pass does nothing.
                            CrearFicheroConfiguracion(kConst.kRutaFicheroConfiguracion);
                        }
                        // The local file only ever holds the move actions saved by
                        // GuardarAccionesPendientes. Running it first retries moves left over from
                        // the previous iteration or from before a restart.
                        xmlActualizaciones.LoadFromFile(kConst.kRutaFicheroConfiguracion, "");
                        ComprobarActualizaciones(xmlActualizaciones, SWAct);

                        // Entries queued by the local pass are dropped here. A download whose
                        // temporary file already matches the MD5 is queued again by the web pass,
                        // so its move is not lost.
                        accionesPendientes.Clear();
                        // Obtenemos la configuración de la aplicación del portal
                        ficheroConfig = SWAct.ObtenerXMLConfiguracionAplicacion();

                        // Cargamos el xml que contiene la configuración/acciones a realizar de la aplicación
                        xmlActualizaciones.LoadFromString(ficheroConfig, kConst.kDirectorioRaiz);

                        // Comprobar actualizaciones web y en local
                        ComprobarActualizaciones(xmlActualizaciones, SWAct);


                        // Comprueba si hay acciones pendientes de alguna aplicación es incorrecta.
                        foreach (KeyValuePair<String, List<AccionPendiente>> accionesPendientesApp in accionesPendientes)
                        {
                            // Every queued entry is a temporary or source file waiting to be moved
                            // over its destination. Each one is either moved now or carried into
                            // accionesPendientesAlmacenar.
                            foreach (AccionPendiente accion in accionesPendientesApp.Value)
                            {
                                
                                // While the application's sensitive process runs, its files may be
                                // locked, so the move is postponed rather than attempted.
                                if (!Procesos.ProcesoEnEjecucion(xmlActualizaciones.listaAplicacionesProcesosSensibles[accionesPendientesApp.Key]))

                                {
                                    if (!Directory.Exists(Path.GetDirectoryName(accion.destino)))
                                    {
                                        Directory.CreateDirectory(Path.GetDirectoryName(accion.destino));
                                    }

                                    try
                                    {
                                        // Copy with overwrite, then delete, so an existing
                                        // destination is replaced. If the delete fails after the
                                        // copy, the action is still stored as pending and retried.
                                        File.Copy(accion.fuente, accion.destino, true);
                                        File.Delete(accion.fuente);
                                        // Only completed moves reach accionesRealizadas, which
                                        // drives the notification file.
                                        if (!accionesRealizadas.ContainsKey(accionesPendientesApp.Key))
                                        {
                                            accionesRealizadas.Add(accionesPendientesApp.Key, new List<AccionPendiente>());
                                        }
                                        accionesRealizadas[accionesPendientesApp.Key].Add(accion);

                                        logActualizador.InsertLineLogError("Movemos un archivo de " + accion.fuente + " a " + accion.destino+"\n");
                                    }
                                    catch (ThreadAbortException threadAbort)
                                    {
                                        // Caught before the general handler so a thread abort is
                                        // not logged as a move error and reaches the outer handler
                                        // that ends the loop.
                                        throw threadAbort;
                                    }
                                    catch (Exception e)
                                    {
                                        // Puede ocurrir que entra en la comprobacion de proceso sensible mientras un proeceso lo inicia y antes de que envie el enfasis de matar al proceso que la tiene ejecutando y posterior borrado de archivo.
                                        try
                                        {
                                            logActualizador.InsertLineLogError("Error al mover un archivo de " + accion.fuente + " a " + accion.destino + "\n"
                                                + e.Message + e.StackTrace);
                                        }
                                        catch { }
                                        // A failed move is kept for the next iteration instead of
                                        // being discarded.
                                        if (!accionesPendientesAlmacenar.ContainsKey(accionesPendientesApp.Key))
                                        {
                                            accionesPendientesAlmacenar.Add(accionesPendientesApp.Key, new List<AccionPendiente>());
                                        }
                                        accionesPendientesAlmacenar[accionesPendientesApp.Key].Add(accion);
                                    }
                                }
                                else
                                {
                                    if (!accionesPendientesAlmacenar.ContainsKey(accionesPendientesApp.Key))
                                    {
                                        accionesPendientesAlmacenar.Add(accionesPendientesApp.Key, new List<AccionPendiente>());
                                    }
                                    accionesPendientesAlmacenar[accionesPendientesApp.Key].Add(accion);
                                }
                            }
                        }
                        // Guarda en el fichero de config las acciones que no se han podido realizar.
                        GuardarAccionesPendientes(accionesPendientesAlmacenar, xmlActualizaciones, kConst.kRutaFicheroConfiguracion);

                        // Genera el archivo de aplicaciones actualizadas
                        ActualizarXmlNotificacionActualizaciones(accionesRealizadas, kConst.kRutaFicheroNotificacionActualizaciones);

                        // Borrar los archivos sobrantes. (Que no estén definidos en la configuración de netupdate)
                        foreach (KeyValuePair<String, List<AccionActualizacion>> app in xmlActualizaciones.listaAplicacionesYAcciones)
                        {
                            // Only applications flagged to delete undefined files are cleaned.
                            if (xmlActualizaciones.listaAplicacionesDatos[app.Key].borrarArchivosNoDefinidos)
                            {
                                BorrarArchivosNoDefinidos(app.Key, app.Value, xmlActualizaciones.listaAplicacionesProcesosSensibles[app.Key]);
                            }
                        }
                    }
                    catch (ThreadAbortException threadAbort)
                    {
                        // Lets an abort leave the loop. Any other error only ends this iteration.
                        throw threadAbort;
                    }
                    catch (Exception e)
                    {
                        try
                        {
                            logActualizador.InsertLineLogError("Error al intentar comprobar las actualizaciones:" + e.Message + e.StackTrace);
                        }
                        catch
                        {

                        }
                    }
                    finally
                    {
                        // Comprueba continuamente las altas, bajas y acciones pendientes, asi que debe borrar siempre el diccionario, tanto si hay errores como si no.
                        accionesPendientes.Clear();
                        // The dictionaries are reused across iterations, so clearing them here
                        // keeps one pass's actions out of the next pass's file writes.
                        accionesPendientesAlmacenar.Clear();
                        accionesRealizadas.Clear();
                    }
                    // Espera un timeout antes de repetir la comprobación (descontando el tiempo de comprobación).
                    DateTime tiempoComprobacionFinal = DateTime.Now;
                    tiempoEspera = new TimeSpan(0, 0, 0);
                    // Sleep for what remains of the period. With 60 minutes and a 5-minute check,
                    // it sleeps 55. A check longer than the period sleeps zero and repeats
                    // immediately.
                    if (tiempoComprobacionFinal - tiempoComprobacionInicial < timeoutComprobaciones)
                    {
                        tiempoEspera = timeoutComprobaciones - (tiempoComprobacionFinal - tiempoComprobacionInicial);
                    }
                    Thread.Sleep(tiempoEspera);
                }
            }
            catch (ThreadAbortException abortException)
            {
                // Aborting the thread is the normal way to stop the checks, so it ends quietly
                // without logging.
                abortException.ToString();
            }
            catch (Exception e)
            {
                try
                {
                    logActualizador.InsertLineLogError("Error. Las comprobaciones de actualizaciones se pararán:" + e.Message + e.StackTrace);
                }
                catch
                {
                }
            }
        }

        private void ActualizarXmlNotificacionActualizaciones(Dictionary<String, List<AccionPendiente>> listaAccionesRealizadas, String rutaFichero)
        {
            StreamWriter sw = null;

            // The writer is opened outside the try, so a failure to open the file goes to the
            // caller. Only write errors are logged here. The file is rewritten on every iteration,
            // and with no updates it lists no applications.
            sw = new StreamWriter(rutaFichero, false);
            try
            {
               
                sw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                sw.WriteLine("<xml>");
                sw.WriteLine("<aplicacionesActualizadas>");
                foreach (KeyValuePair<String, List<AccionPendiente>> entry in listaAccionesRealizadas)
                {
                    sw.WriteLine("<aplicacion>");
                    sw.WriteLine("<nombre>");
                    sw.Write(entry.Key);
                    sw.WriteLine("</nombre>");
                    sw.WriteLine("</aplicacion>");
                }
                sw.WriteLine("</aplicacionesActualizadas>");
                sw.WriteLine("</xml>");

            }
            catch (Exception e)
            {
                logActualizador.InsertLineLogError("Error al generar el xml de las notificaciones de actualizaciones." + e.Message);
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }

            }
        }

        /// <summary>
        /// Borra los archivos del directorio de la aplicación que no estén definidos en la configuración de la api en el servidor (Excepto los que tengan proceso sensible y estén en ejecución).
        /// </summary>
        private void BorrarArchivosNoDefinidos(String nombreAplicacion, List<AccionActualizacion> listaAccionesAplicacion, String procesoSensible)
        {
            // Plain concatenation, so kDirectorioApplications must end with a separator for the
            // application folder to be found.
            String rutaDirApp = kConst.kDirectorioApplications + nombreAplicacion;
            BorrarArchivosNoDefinidosRecursivo(rutaDirApp, listaAccionesAplicacion, procesoSensible);
        }

        /// <summary>
        /// Función recursiva, se llama a ella misma hasta que recorre toda la estructura de directorios y comprueba que todos los archivos estén definidos en la configuración de la api en el servidor.
        /// </summary>
        private void BorrarArchivosNoDefinidosRecursivo(String rutaDirectorio, List<AccionActualizacion> listaAcciones, String procesoSensible)
        {

            String[] archivos = Directory.GetFiles(rutaDirectorio);
            String[] arrayDirectorios = Directory.GetDirectories(rutaDirectorio);
            foreach (String archivo in archivos)
            {
                // The sensitive process is checked for each file. While it runs, nothing in the
                // tree is deleted. Directories themselves are never removed.
                if ((!EstaRutaDefinida(archivo, listaAcciones)) && (!Procesos.ProcesoEnEjecucion(procesoSensible)))
                {
                    File.Delete(archivo);
                }
            }
            foreach (String directorio in arrayDirectorios)
            {
                BorrarArchivosNoDefinidosRecursivo(directorio, listaAcciones, procesoSensible);
            }

        }

        /// <summary>
        /// Comprueba si una fichero determinado se encuentra definido en la configuración de la api en el servidor.
        /// </summary>
        private bool EstaRutaDefinida(String rutaFichero, List<AccionActualizacion> listaAcciones)
        {
            Boolean estaDefinida = false;
            String rutaMirar = "";

            foreach (AccionActualizacion accion in listaAcciones)
            {
                // The expected path must be built exactly as RealizarAccion builds it. For Move it
                // is destino itself. For Download it is root + destino + "\" + the file name of
                // fuente. For example, destino "bin" and fuente ".../app.exe" give
                // <root>\bin\app.exe.
                rutaMirar = System.IO.Path.GetFullPath(accion.tipoAccion == ETipoAccion.Move ? accion.destino : kConst.kDirectorioRaiz + accion.destino + "\\" + System.IO.Path.GetFileName(accion.fuente));

                // After normalising both paths, the comparison is ordinal and case-sensitive.
                if (rutaMirar == System.IO.Path.GetFullPath(rutaFichero))
                {
                    estaDefinida = true;
                    break;
                }
            }
            return estaDefinida;

        }

        /// <summary>
        /// Crea el fichero de configuración de la aplicación, en el caso de que no exista.
        /// </summary>
        private void CrearFicheroConfiguracion(String rutaFicheroConfiguracion)
        {
            // The caller only gets here when the file does not exist, so appending creates it with
            // just this content.
            File.AppendAllText(rutaFicheroConfiguracion, "<?xml version=\"1.0\" encoding=\"utf-8\" ?><xml></xml>");
        }

        /// <summary>
        /// Función que comprueba actualizaciones en local y en remoto.
        /// </summary>
        private void ComprobarActualizaciones(XMLActualizaciones xmlActualizaciones, SWActualizacion.actualizacion swAct)
        {
            String aplicacion;
            String procesoSensible;
            foreach (KeyValuePair<String, List<AccionActualizacion>> entry in xmlActualizaciones.listaAplicacionesYAcciones)
            {
                aplicacion = entry.Key;
                procesoSensible = xmlActualizaciones.listaAplicacionesProcesosSensibles[aplicacion];

                foreach (AccionActualizacion accion in entry.Value)
                {
                    try
                    {
                        RealizarAccion(accion, procesoSensible, aplicacion);
                    }
                    catch (ThreadAbortException threadAbort)
                    {
                        throw threadAbort;
                    }
                    catch (Exception e)
                    {
                        try
                        {
                            logActualizador.InsertLineLogError("Error al realizar una acción de actualización:" + accion.ToString() + "\n\t" +
                                e.Message + "\n\t" + e.StackTrace + "\n\t" + procesoSensible);
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Función que realiza las acciones de actualización. Puede realizar las acciones de descarga y movimiento.
        /// </summary>
        /// <param name="unaAccion">La acción que se va a realizar como: download,move.</param>
        /// <param name="procesoSensible">El nombre del proceso sensible al actualizar.</param>
        /// <param name="aplicacion">El nombre de la aplicación.</param>
        private void RealizarAccion(AccionActualizacion unaAccion, String procesoSensible, String aplicacion)
        {
            String rutaFicheroDestino;
            String rutaFicheroTemporal;
            String MD5Fichero;
            Boolean accionNecesaria;

            switch (unaAccion.tipoAccion)
            {
                #region Descarga
                case ETipoAccion.Download:
                    {
                        // The final location and a staging location share the same relative layout
                        // under the root and under the temporary directory.
                        rutaFicheroDestino = kConst.kDirectorioRaiz + unaAccion.destino + "\\" + Path.GetFileName(unaAccion.fuente);
                        rutaFicheroTemporal = kConst.kDirectorioTemporales + unaAccion.destino + "\\" + Path.GetFileName(unaAccion.fuente);
                        // Rejects a destino that resolves outside either base, for example one
                        // using "..".
                        if (!EstaDentroDe(rutaFicheroDestino, kConst.kDirectorioRaiz) || !EstaDentroDe(rutaFicheroTemporal, kConst.kDirectorioTemporales))
                        {
                            throw new Exception("La ruta destino " + unaAccion.destino + " queda fuera del directorio de la aplicación");
                        }
                        //1.- Comprobar archivo destino
                        if (File.Exists(rutaFicheroDestino))
                        {
                            // The destination already has the published content, so nothing is
                            // downloaded or moved.
                            MD5Fichero = UtilidadMD5.CalcularStringHexadecimal(UtilidadMD5.CalcularCodigoMD5(rutaFicheroDestino));
                            if (UtilidadMD5.SonIgualesMD5(MD5Fichero, unaAccion.claveMD5))
                            {
                                accionNecesaria = false;
                            }
                            else
                            {
                                accionNecesaria = true;
                            }
                        }
                        //2.- Comprobar archivo temporal si existe acción pendiente
                        else if (File.Exists(rutaFicheroTemporal))
                        {
                            // The temporary file was downloaded on an earlier pass but not yet
                            // moved. Only the move is queued again.
                            MD5Fichero = UtilidadMD5.CalcularStringHexadecimal(UtilidadMD5.CalcularCodigoMD5(rutaFicheroTemporal));
                            if (UtilidadMD5.SonIgualesMD5(MD5Fichero, unaAccion.claveMD5))
                            {
                                accionNecesaria = false;
                                if (!accionesPendientes.ContainsKey(aplicacion))
                                {
                                    accionesPendientes.Add(aplicacion, new List<AccionPendiente>());
                                }
                                accionesPendientes[aplicacion].Add(new AccionPendiente(rutaFicheroTemporal, rutaFicheroDestino));
                            }
                            else
                            {
                                accionNecesaria = true;
                            }
                        }
                        else
                        {
                            // Entra aqui si no existe destino ni temporal. Es lo habitual.
                            accionNecesaria = true;
                        }
                        //3.- hacer la accion
                        if (accionNecesaria)
                        {
                            // Downloads always go to the temporary path, never straight to the
                            // destination, which may be in use. The move is done later in
                            // Comprobar.
                            GestorArchivos.CopiarArchivo(unaAccion.fuente, rutaFicheroTemporal, credencialesConexion);
                            if (!accionesPendientes.ContainsKey(aplicacion))
                            {
                                accionesPendientes.Add(aplicacion, new List<AccionPendiente>());
                            }
                            accionesPendientes[aplicacion].Add(new AccionPendiente(rutaFicheroTemporal, rutaFicheroDestino));
                        }

                    }
                    break;
                #endregion
                #region Movimiento
                case ETipoAccion.Move:
                    {
                        string rutaFicheroAMover, rutaDestino;

                        rutaFicheroAMover = unaAccion.fuente;
                        rutaDestino = unaAccion.destino;

                        // The destination must be under the root, and the source under the root or
                        // the temporary directory.
                        if (!EstaDentroDe(rutaDestino, kConst.kDirectorioRaiz) ||
                            (!EstaDentroDe(rutaFicheroAMover, kConst.kDirectorioRaiz) && !EstaDentroDe(rutaFicheroAMover, kConst.kDirectorioTemporales)))
                        {
                            throw new Exception("El movimiento de " + rutaFicheroAMover + " a " + rutaDestino + " queda fuera del directorio de la aplicación");
                        }

                        // Llega aqui si el proceso sensible no esta corriendo. No puede mandarse matar o el proceso puede estar en fase de charge.
                        if (!Procesos.ProcesoEnEjecucion(procesoSensible))
                        {
                            // Si esta ejecutandose el proceso marcado como sensible, no se podrá realizar alguna accion que impliquen al proceso.
                            if (!Directory.Exists(Path.GetDirectoryName(rutaDestino)))
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(rutaDestino));
                            }
                            // The destination is overwritten, and the source is deleted only after
                            // a successful copy.
                            File.Copy(rutaFicheroAMover, rutaDestino, true);

                            File.Delete(rutaFicheroAMover);
                            if (!accionesRealizadas.ContainsKey(aplicacion))
                            {
                                accionesRealizadas.Add(aplicacion, new List<AccionPendiente>());
                            }
                            accionesRealizadas[aplicacion].Add(new AccionPendiente(rutaFicheroAMover, rutaDestino));

                        }
                        else

                        {
                            // Insertamos acción pendiente con move
                            if (!accionesPendientes.ContainsKey(aplicacion))
                            {
                                accionesPendientes.Add(aplicacion, new List<AccionPendiente>());
                            }
                            accionesPendientes[aplicacion].Add(new AccionPendiente(rutaFicheroAMover, rutaDestino));

                        }
                    }

                    break;
                #endregion
                default:
                    throw new Exception("La acción " + unaAccion.tipoAccion.ToString() + " no está implementada");
            }
        }

        /// <summary>
        /// Comprueba si una ruta queda dentro de un directorio base.
        /// </summary>
        private static bool EstaDentroDe(String ruta, String directorioBase)
        {
            // An empty base is taken as the current directory.
            String baseCompleta = Path.GetFullPath(String.IsNullOrEmpty(directorioBase) ? "." : directorioBase);
            // The trailing separator keeps a sibling such as "C:\app2\x" from matching the base
            // "C:\app". The base directory itself does not count as inside.
            if (!baseCompleta.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseCompleta += Path.DirectorySeparatorChar;
            }
            // Compared case-insensitively, like Windows file names.
            return Path.GetFullPath(ruta).StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Almacena el diccionario de acciones pendientes en el fichero de configuración, para que se realicen.
        /// </summary>
        /// <param name="accionesPendientesAlmacenar">Diccionario/Lista de accciones pendientes.</param>
        /// <param name="xmlActualizaciones">Xml de actualizaciones.</param>
        /// <param name="rutaFicheroConfig">La ruta destino completa, donde se guardará el xml de actualizaciones.</param>
        private void GuardarAccionesPendientes(Dictionary<String, List<AccionPendiente>> accionesPendientesAlmacenar, XMLActualizaciones xmlActualizaciones, String rutaFicheroConfig)
        {
            StreamWriter sw = null;
            try
            {
                // false truncates the file, so only the actions passed in remain.
                sw = new StreamWriter(rutaFicheroConfig, false);
                sw.Write("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
                sw.Write("<xml>");
                foreach (KeyValuePair<String, List<AccionPendiente>> entry in accionesPendientesAlmacenar)
                {
                    // Application names become element names, so they are encoded into valid XML
                    // names.
                    sw.Write("<" + XmlConvert.EncodeLocalName(entry.Key) + ">");
                    sw.Write("<procesoSensible>" + System.Security.SecurityElement.Escape(xmlActualizaciones.listaAplicacionesProcesosSensibles[entry.Key]) + "</procesoSensible>");
                    foreach (AccionPendiente accion in entry.Value)
                    {
                        sw.Write("<accion>");
                        // Everything is stored as move, so on the next iteration the local pass
                        // replays these through the Move case.
                        sw.Write("<tipo>move</tipo>");
                        sw.Write("<fuente>" + System.Security.SecurityElement.Escape(accion.fuente) + "</fuente>");
                        sw.Write("<destino>" + System.Security.SecurityElement.Escape(accion.destino) + "</destino>");
                        sw.Write("</accion>");
                    }
                    sw.Write("</" + XmlConvert.EncodeLocalName(entry.Key) + ">");
                }
                sw.Write("</xml>");
            }
            catch (Exception e)
            {
                // Propagates to Comprobar, which logs the error and skips the notification and
                // cleanup for that iteration.
                throw e;
            }

            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }

            }
        }

        /// <summary>
        /// Carga el fichero de claves. Carga el usuario, contraseña e idioma.
        /// </summary>
        /// <param name="rutaFicheroClaves">Ruta completa del fichero de claves.</param>
        private void CargarClaves(String rutaFicheroClaves)
        {
            XmlDocument documentoxml = new XmlDocument();
            // No resolver, so external entities and DTDs referenced by the file are not fetched.
            documentoxml.XmlResolver = null;
            documentoxml.Load(rutaFicheroClaves);

            // Recorrer los nodos y cargar la informacion
            foreach (XmlNode xmlNodo in documentoxml.ChildNodes)
            {

                switch (xmlNodo.Name)
                {
                    case "login":
                        foreach (XmlNode xmlConstantesNodo in xmlNodo.ChildNodes)
                        {
                            switch (xmlConstantesNodo.Name)
                            {
                                case "user":
                                    usuario = xmlConstantesNodo.InnerText;
                                    break;
                                case "password":
                                    password = xmlConstantesNodo.InnerText;
                                    break;
                                case "country":
                                    idioma = xmlConstantesNodo.InnerText;
                                    break;
                            }
                        }
                        break;
                }
            }
            // Replaces the default network credentials. The service proxy picks them up at the
            // start of the next iteration.
            credencialesConexion = new NetworkCredential(usuario, password);
        }
    }
}
