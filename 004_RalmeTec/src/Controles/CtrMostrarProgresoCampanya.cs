using System;
using System.Collections.Generic;
using System.Windows.Forms;
using InTheHand.Net.Bluetooth;
using RalmeTec.Datasets;
using RalmeTec.Datasets.DsProgresoCampanyaTableAdapters;
namespace RalmeTec.Controles
{
    /// <summary>
    /// Lists the Bluetooth devices found by a running campaign and their send state. The campaign
    /// raises its events off the UI thread, and each handler marshals through Invoke before
    /// touching controls.
    /// </summary>
    public class CtrMostrarProgresoCampanya : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Requerido por el diseñador.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Delegados para actualizar el control desde el hilo de la interfaz.
        /// </summary>
        private delegate void ActualizarListaContactosDelegado(object sender, System.Collections.Generic.List<System.Windows.Forms.ListViewItem> listaElementos);
        private delegate void ActualizarEstadoContactoDelegado(object sender, InTheHand.Net.Sockets.BluetoothDeviceInfo dispositivo, ZalleDexCore.EnvioCampanya.TipoProcesamientoConexionBluetooth tipoProcesado);
        private delegate void ActualizarEstadoCampanyaDelegate(object sender, bool activada);
        private delegate void MostrarMensajePrerequisitosDelegate(object sender);

        /// <summary>
        /// Delegados para el envío de la campaña.
        /// </summary>
        private ZalleDexCore.EnvioCampanya.ArranqueCampanyaDelegate delegadoArranqueCampanya;
        private ZalleDexCore.EnvioCampanya.FinCampanyaDelegate delegadoFinCampanya;
        private ZalleDexCore.EnvioCampanya.NuevosDispositivosdetectadosDelegate delegadoNuevosDispostivos;
        private ZalleDexCore.EnvioCampanya.ProcesadaConexionBluetoothDelegate delegadoProcesadaConexion;
        private ZalleDexCore.EnvioCampanya.ErrorProducidoDelegate delegadoErrorProducido;

        private ActualizarListaContactosDelegado delegadoActualizarlistaContactos;
        private ActualizarEstadoContactoDelegado delegadoActualizarEstadoContacto;
        private ActualizarEstadoCampanyaDelegate delegadoActualizarEstadoCampanya;
        private MostrarMensajePrerequisitosDelegate delegadoMostrarMensajePrerequisitos;

        /// <summary>
        /// La correspontiente campaña a envíar.
        /// </summary>
        private ZalleDexCore.EnvioCampanya envioCampanya;
        public ZalleDexCore.EnvioCampanya EnvioCampanya
        {
            get
            {
                return envioCampanya;
            }
            // The old campaign is unhooked before the new one is hooked, so a replaced campaign
            // stops updating this control. The same delegate instances kept in fields must be
            // used, or -= removes nothing. Assigning null just detaches.
            set
            {
                try
                {
                    if (envioCampanya != null)
                    {
                        envioCampanya.ArranqueCampanya -= delegadoArranqueCampanya;
                        envioCampanya.FinCampanya -= delegadoFinCampanya;
                        envioCampanya.NuevosDispositivosDetectados -= delegadoNuevosDispostivos;
                        envioCampanya.ProcesadaConexionBluetooth -= delegadoProcesadaConexion;
                        envioCampanya.ErrorProducido -= delegadoErrorProducido;
                    }
                    envioCampanya = value;
                    if (envioCampanya != null)
                    {
                        envioCampanya.ArranqueCampanya += delegadoArranqueCampanya;
                        envioCampanya.FinCampanya += delegadoFinCampanya;
                        envioCampanya.NuevosDispositivosDetectados += delegadoNuevosDispostivos;
                        envioCampanya.ProcesadaConexionBluetooth += delegadoProcesadaConexion;
                        envioCampanya.ErrorProducido += delegadoErrorProducido;
                    }
                }
                catch (Exception ex)
                {
                    // On failure the field is cleared and the exception rethrown. The previous
                    // campaign may already have lost its handlers by then.
                    envioCampanya = null;
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public CtrMostrarProgresoCampanya()
        {
            InitializeComponent();            
            // The field is set directly, not through the property, because the delegate fields are
            // still null at this point.
            envioCampanya = null;

            // The control starts with the "not started" banner showing and an empty list.
            this.ActualizarEstadoCampanya(this, false);
            // Index 4 is "Detalles". Setting it raises SelectedIndexChanged, which was wired in
            // InitializeComponent, and switches the list to Details view.
            this.tlCmbBoxVista.SelectedIndex = 4;

            /// Inicializar los delegados.
            delegadoArranqueCampanya = new ZalleDexCore.EnvioCampanya.ArranqueCampanyaDelegate(envioCampanya_ArranqueCampanya);
            delegadoFinCampanya = new ZalleDexCore.EnvioCampanya.FinCampanyaDelegate(envioCampanya_FinCampanya);
            delegadoNuevosDispostivos = new ZalleDexCore.EnvioCampanya.NuevosDispositivosdetectadosDelegate(envioCampanya_NuevosDispositivosDetectados);
            delegadoProcesadaConexion = new ZalleDexCore.EnvioCampanya.ProcesadaConexionBluetoothDelegate(envioCampanya_ProcesadaConexionBluetooth);
            delegadoErrorProducido = new ZalleDexCore.EnvioCampanya.ErrorProducidoDelegate(envioCampanya_ErrorProducido);
            // These wrap this control's own methods so Invoke can run them on the UI thread.
            delegadoActualizarlistaContactos = new ActualizarListaContactosDelegado(this.ActualizarListaContactos);
            delegadoActualizarEstadoContacto = new ActualizarEstadoContactoDelegado(this.ActualizarEstadoContacto);
            delegadoActualizarEstadoCampanya = new ActualizarEstadoCampanyaDelegate(this.ActualizarEstadoCampanya);
            delegadoMostrarMensajePrerequisitos = new MostrarMensajePrerequisitosDelegate(MostrarMensajePrerequisitos);
        }
        /// <summary>
        /// Crea un elemento correspondiente a un dispositivo bluetooth para el control ListView.
        /// </summary>
        /// <param name="dispositivoBluetooth">Dispositivo Bluetooth.</param>
        /// <returns>Con el elemento correspondiente.</returns>
        private ListViewItem CrearContacto(InTheHand.Net.Sockets.BluetoothDeviceInfo dispositivoBluetooth)
        {
            /// Variable donde saldrá el resultado.
            ListViewItem lvItem = null;

            /// Para saber el número de intentos de conexión realizados al contacto actual con error y timeout.
            INTENTOS_CONTACTOTableAdapter intentosContactoTA = new INTENTOS_CONTACTOTableAdapter();
            // This reads envioCampanya.IdCampanya below, so it needs a campaign assigned. New
            // adapters and tables are created on every call.
            DsProgresoCampanya.INTENTOS_CONTACTODataTable intentosContactoTT = new DsProgresoCampanya.INTENTOS_CONTACTODataTable();

            /// Para saber el nombre user friendly del modelo correspondiente a la cabecera Bluetooth del contacto actual.
            MODELOTableAdapter modeloTA = new MODELOTableAdapter();
            DsProgresoCampanya.MODELODataTable modeloTT = new DsProgresoCampanya.MODELODataTable();
            
            /// Elemento de la colección.
            if ((dispositivoBluetooth.ClassOfDevice.Device == DeviceClass.SmartPhone) || (dispositivoBluetooth.ClassOfDevice.Device == DeviceClass.CellPhone))
            {
                // Phones start with image 0 (base contact). Any other device class gets image 7
                // (not a phone) and keeps it.
                lvItem = new ListViewItem(dispositivoBluetooth.DeviceName, 0);
            }
            else
            {
                lvItem = new ListViewItem(dispositivoBluetooth.DeviceName, 7);
            }

            /// Añadimos subítems. Primero direccíón para usarla después en los demás.
            lvItem.SubItems.Add(dispositivoBluetooth.DeviceAddress.ToString());
            /// La Ultima Fecha viene en UTC: la pasamos a la hora local.
            lvItem.SubItems.Add(dispositivoBluetooth.LastSeen.ToLocalTime().ToString());

            // Placeholders for subitems 3 (model), 4 and 5 (attempt counts). They must exist
            // before being replaced by index below. Subitem indexes follow the Columns order, not
            // DisplayIndex.
            lvItem.SubItems.Add("");
            lvItem.SubItems.Add("0");
            lvItem.SubItems.Add("0");

            /// Almacenamos el dispositivo en el Tag del elemento.
            lvItem.Tag = dispositivoBluetooth;

            /// Nombre, clase y dirección completos para el ToolTip.
            lvItem.ToolTipText = dispositivoBluetooth.DeviceName + '\n' + dispositivoBluetooth.ClassOfDevice.Device + '\n' + dispositivoBluetooth.DeviceAddress;

            /// Comprobamos si el contacto tiene intentos de conexión con error y TimeOut los actualizamos. 
            intentosContactoTA.FillIdCampanyaTerminal(intentosContactoTT,
                envioCampanya.IdCampanya,
                dispositivoBluetooth.DeviceAddress.ToString());
            if (intentosContactoTT.Count > 0)
            {
                // Only the first row read is used. numeroIntentosError fills the "Intentos Error"
                // column and numeroIntentos fills "Intentos Timeout". With no row both stay "0".
                lvItem.SubItems[4] = new ListViewItem.ListViewSubItem(lvItem, intentosContactoTT[0].numeroIntentosError.ToString());
                lvItem.SubItems[5] = new ListViewItem.ListViewSubItem(lvItem, intentosContactoTT[0].numeroIntentos.ToString());
            }

            /// Comprobamos el nombre user friendly del modelo en caso contrario la direccion su cabecera Bluetooth
            modeloTA.Fill(modeloTT, dispositivoBluetooth.DeviceAddress.ToString().Substring(0, 6));
            // The model lookup key is the first six characters of the address string. With no
            // match, the Model column shows the full address instead.
            if (modeloTT.Count > 0)
            {
                lvItem.SubItems[3] = new ListViewItem.ListViewSubItem(lvItem, modeloTT[0].nombreUserFriendly);
            }
            else
            {
                lvItem.SubItems[3] = new ListViewItem.ListViewSubItem(lvItem, dispositivoBluetooth.DeviceAddress.ToString());
            }

            /// Retornar con el contacto creado.
            return lvItem;
        }
        /// <summary>
        /// Muestra el mensaje relativo a los prerequisitos para enviar una campña.
        /// </summary>
        /// <param name="sender">El objeto que envia el evento.</param>
        private void MostrarMensajePrerequisitos(object sender)
        {
            try
            {
                RalmeTec.Formularios.FrmPrerequisitos frmPrerequisitos = new RalmeTec.Formularios.FrmPrerequisitos();
                // Shown modally. It runs on the UI thread because envioCampanya_ErrorProducido
                // reaches it through Invoke.
                frmPrerequisitos.ShowDialog();
            }
            catch(Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al mostrar mensaje de prerrequisitos");
            }
        }
        /// <summary>
        /// Actualiza la lista de contactos.
        /// </summary>
        /// <param name="sender">La campaña.</param>
        /// <param name="listaElementos">Lista con los elementos a actualizar en la campaña.</param>
        private void ActualizarListaContactos(object sender, System.Collections.Generic.List<System.Windows.Forms.ListViewItem> listaElementos)
        {
            try
            {
                // The list is rebuilt from scratch on each detection, so devices missing from
                // listaElementos disappear from the view.
                listViewContactos.Items.Clear();

                foreach (System.Windows.Forms.ListViewItem itemDispositivo in listaElementos)
                {
                    listViewContactos.Items.Add(itemDispositivo);
                }

                tlLblContaElementos.Text = string.Format("{0} Dispositivo(s) Bluetooth detectados", listViewContactos.Items.Count);
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al Actualizar la lista de dispositivos detectados");
            }
        }
        /// <summary>
        /// Actualiza el estado de un contacto.
        /// </summary>
        /// <param name="sender">La campaña.</param>
        /// <param name="dispositivo">El contacto a actualizar.</param>
        /// <param name="tipoProcesado">Resultado del procesamiento de la conexión.</param>
        private void ActualizarEstadoContacto(object sender, InTheHand.Net.Sockets.BluetoothDeviceInfo dispositivo, ZalleDexCore.EnvioCampanya.TipoProcesamientoConexionBluetooth tipoProcesado)
        {
            InTheHand.Net.Sockets.BluetoothDeviceInfo dispositivoBluetooth = null;
            INTENTOS_CONTACTOTableAdapter IntentosContactoTA = null;
            DsProgresoCampanya.INTENTOS_CONTACTODataTable IntentosContactoTT = null;
            MODELOTableAdapter modeloTA = null;
            DsProgresoCampanya.MODELODataTable modeloTT = null;

            try
            {
                IntentosContactoTA = new INTENTOS_CONTACTOTableAdapter();
                IntentosContactoTT = new DsProgresoCampanya.INTENTOS_CONTACTODataTable();
                modeloTA = new MODELOTableAdapter();
                modeloTT = new DsProgresoCampanya.MODELODataTable();

                foreach (System.Windows.Forms.ListViewItem contacto in listViewContactos.Items)
                {
                    // Every item's Tag holds the BluetoothDeviceInfo stored by CrearContacto.
                    // Items are matched to the event's device through it.
                    dispositivoBluetooth = (InTheHand.Net.Sockets.BluetoothDeviceInfo)contacto.Tag;

                    // Only the matching item gets a new icon. The attempt counts and model are
                    // still refreshed for every item, at two queries per item.
                    if (dispositivoBluetooth.DeviceAddress == dispositivo.DeviceAddress)
                    {
                        if ((dispositivoBluetooth.ClassOfDevice.Device == DeviceClass.SmartPhone) || (dispositivo.ClassOfDevice.Device == DeviceClass.CellPhone))
                        {
                            // Image indexes follow the order of both image lists: 1 sent, 2
                            // rejected, 3 connecting, 4 error, 5 no valid format, 6 timeout, 0
                            // base.
                            switch (tipoProcesado)
                            {
                                case ZalleDexCore.EnvioCampanya.TipoProcesamientoConexionBluetooth.aceptado:
                                    contacto.ImageIndex = 1;
                                    break;
                                case ZalleDexCore.EnvioCampanya.TipoProcesamientoConexionBluetooth.conectando:
                                    contacto.ImageIndex = 3;
                                    break;
                                case ZalleDexCore.EnvioCampanya.TipoProcesamientoConexionBluetooth.error:
                                    contacto.ImageIndex = 4;
                                    break;
                                case ZalleDexCore.EnvioCampanya.TipoProcesamientoConexionBluetooth.rechazado:
                                    contacto.ImageIndex = 2;
                                    break;
                                case ZalleDexCore.EnvioCampanya.TipoProcesamientoConexionBluetooth.noFormatoValido:
                                    contacto.ImageIndex = 5;
                                    break;
                                case ZalleDexCore.EnvioCampanya.TipoProcesamientoConexionBluetooth.timeout:
                                    contacto.ImageIndex = 6;
                                    break;
                                default:
                                    contacto.ImageIndex = 0;
                                    break;
                            }
                        }
                        else
                        {
                            contacto.ImageIndex = 7;
                        }

                    }

                    /// Comprobamos si el contacto tiene intentos de conexión con error y TimeOut los actualizamos. 
                    IntentosContactoTA.FillIdCampanyaTerminal(IntentosContactoTT,
                        envioCampanya.IdCampanya,
                        dispositivoBluetooth.DeviceAddress.ToString());
                    if (IntentosContactoTT.Count > 0)
                    {
                        contacto.SubItems[4] = new ListViewItem.ListViewSubItem(contacto, IntentosContactoTT[0].numeroIntentosError.ToString());
                        contacto.SubItems[5] = new ListViewItem.ListViewSubItem(contacto, IntentosContactoTT[0].numeroIntentos.ToString());
                    }

                    /// Comprobamos el nombre user friendly del modelo en caso contrario la direccion su cabecera Bluetooth
                    modeloTA.Fill(modeloTT, dispositivoBluetooth.DeviceAddress.ToString().Substring(0, 6));
                    if (modeloTT.Count > 0)
                    {
                        contacto.SubItems[3] = new ListViewItem.ListViewSubItem(contacto, modeloTT[0].nombreUserFriendly);
                    }
                    else
                    {
                        contacto.SubItems[3] = new ListViewItem.ListViewSubItem(contacto, dispositivoBluetooth.DeviceAddress.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al cambiar el estado de un contacto");
            }
        }
        /// <summary>
        /// Actualiza el estado de la campaña.
        /// </summary>
        /// <param name="sender">El objeto que envia el evento.</param>
        /// <param name="activada">Si esta activada o no la campaña.</param>
        private void ActualizarEstadoCampanya(object sender, bool activada)
        {
            try
            {
                // Both branches empty the list; only the banner visibility differs. Starting or
                // stopping a campaign therefore always drops the shown devices.
                if (activada)
                {
                    this.lblLetreroCampanyaDesactivada.Visible = false;
                    // Banner and list both dock to fill the same area, so BringToFront keeps the
                    // banner on top.
                    this.lblLetreroCampanyaDesactivada.BringToFront();
                    this.listViewContactos.Items.Clear();
                    tlLblContaElementos.Text = string.Format("{0} Dispositivo(s) Bluetooth detectados", listViewContactos.Items.Count);
                   
                }
                else
                {
                    this.lblLetreroCampanyaDesactivada.Visible = true;
                    this.lblLetreroCampanyaDesactivada.BringToFront();
                    this.listViewContactos.Items.Clear();
                    tlLblContaElementos.Text = string.Format("{0} Dispositivo(s) Bluetooth detectados", listViewContactos.Items.Count);
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al cambiar el estado de la campaña");
            }
        }
        /// <summary>
        /// Cambiar a la vista seleccionada.
        /// </summary>
        /// <param name="sender">quien envia.</param>
        /// <param name="e">Argumento opcional.</param>
        private void tlCmbBoxVista_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The cases follow the order of the items in tlCmbBoxVista. An entry added there
                // needs a case here, or the default throws and the error message is shown.
                switch (tlCmbBoxVista.SelectedIndex)
                {
                    /// Iconos Pequeños.
                    case 0:
                        listViewContactos.View = View.SmallIcon;
                        break;
                    /// Iconos Grandes.
                    case 1:
                        listViewContactos.View = View.LargeIcon;
                        break;
                    /// Tira.
                    case 2:
                        listViewContactos.View = View.Tile;
                        break;
                    /// Lista.
                    case 3:
                        listViewContactos.View = View.List;
                        break;
                    /// Detalles.
                    case 4:
                        listViewContactos.View = View.Details;
                        break;
                    default:
                        throw new Exception("La opción de vista " + tlCmbBoxVista.SelectedText + " no está implementada");
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al cambiar la vista de los contactos de la campaña");
            }
        }
        /// <summary>
        /// Eventos del envío de la campaña.
        /// </summary>
        #region

        /// <summary>
        /// Evento saltado cunando se procesa una conexion Bluetooth y se actualiza el estado del contacto.
        /// </summary>
        /// <param name="dispositivo">El contacto actualizado.</param>
        /// <param name="tipoProcesado">Resultado del procesamiento de la conexión.</param>
        private void envioCampanya_ProcesadaConexionBluetooth(InTheHand.Net.Sockets.BluetoothDeviceInfo dispositivo, ZalleDexCore.EnvioCampanya.TipoProcesamientoConexionBluetooth tipoProcesado)
        {
            try
            {
                // This runs on the campaign's thread. Invoke waits for the UI thread to apply the
                // update. Any failure, such as a disposed control, is ignored so the campaign
                // thread carries on.
                this.listViewContactos.Invoke(this.delegadoActualizarEstadoContacto, this, dispositivo, tipoProcesado);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Evento saltado cuando se detectan nuevos dispositivos en la campaña. Los dispositivos detectados se añaden a la lista de contactos activa.
        /// </summary>
        /// <param name="dispositivos">Dispositivos Bluetooth detectados.</param>
        private void envioCampanya_NuevosDispositivosDetectados(InTheHand.Net.Sockets.BluetoothDeviceInfo[] dispositivos)
        {
            try
            {
                ListViewItem lvItem;
                List<ListViewItem> lvContactos;
                RESULTADO_CONTACTOTableAdapter resultadoTA;
                DsProgresoCampanya.RESULTADO_CONTACTODataTable resultadoTT;

                lvContactos = new List<ListViewItem>();
                resultadoTA = new RESULTADO_CONTACTOTableAdapter();
                resultadoTT = new DsProgresoCampanya.RESULTADO_CONTACTODataTable();
                
                // Items are built on the campaign thread, database reads included. They are handed
                // to the UI thread only once the whole batch is ready.
                foreach (InTheHand.Net.Sockets.BluetoothDeviceInfo contacto in dispositivos)
                {
                    /// Por cada dispositivo detectado crear todo lo necesario para el control.
                    lvItem = CrearContacto(contacto);
                    /// Comprobar el estado del contacto mediante idCampanya y Dirección
                    resultadoTA.Fill(resultadoTT,
                        envioCampanya.IdCampanya,
                        contacto.DeviceAddress.ToString());
                    if ((contacto.ClassOfDevice.Device == DeviceClass.SmartPhone) || (contacto.ClassOfDevice.Device == DeviceClass.CellPhone))
                    {
                        // Precedence when several flags are set: rejected, then sent, then error,
                        // then no valid format. A stored row with none of them shows as connecting
                        // (3).
                        if (resultadoTT.Count > 0)
                        {
                            /// 3 -> Contacto Conectando, 1 -> Contacto Enviado, 2 -> Contacto Rechazado, 4 -> Contacto Error, 5 -> Formato No Valido.
                            if (resultadoTT[0].rechazado)
                            {
                                lvItem.ImageIndex = 2;
                            }
                            else if (resultadoTT[0].enviado)
                            {
                                lvItem.ImageIndex = 1;
                            }
                            else if (resultadoTT[0].error)
                            {
                                lvItem.ImageIndex = 4;
                            }
                            else if (resultadoTT[0].ningunFormatoValido)
                            {
                                lvItem.ImageIndex = 5;
                            }
                            else
                            {
                                lvItem.ImageIndex = 3;
                            }
                        }
                        /// Si no esta en la tabla no hacer nada (ya se ha puesto el índice por defecto en CrearContacto).
                    }
                    else
                    {
                        lvItem.ImageIndex = 7;
                    }

                    lvContactos.Add(lvItem);
                }

                // A single Invoke per batch replaces the whole list in one UI update.
                this.listViewContactos.Invoke(this.delegadoActualizarlistaContactos, this.listViewContactos, lvContactos);
            }
            catch (System.Threading.ThreadAbortException)
            {
                // La campaña se está parando.
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al Actualizar la lista de dispositivos detectados");
            }
        }
        /// <summary>
        /// Evento saltado cuando se finaliza la campaña.
        /// </summary>
        /// <param name="fFinReal">Fecha real de fin de la campaña.</param>
        private void envioCampanya_FinCampanya(DateTime fFinReal)
        {
            try
            {
                // Marshalled to the UI thread. Failures are ignored so the campaign's end is not
                // interrupted.
                this.Invoke(this.delegadoActualizarEstadoCampanya, this, false);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Evento saltado cuando se comienza la campaña.
        /// </summary>
        /// <param name="fInicioReal">Fecha real de inicio de la campaña.</param>
        private void envioCampanya_ArranqueCampanya(DateTime fInicioReal)
        {
            try
            {
                // Marshalled to the UI thread. Starting clears the list and hides the banner.
                this.Invoke(this.delegadoActualizarEstadoCampanya, this, true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Evento saltado cuando se produce un error en la campaña.
        /// </summary>
        /// <param name="descripcion">Descripción del error.</param>
        private void envioCampanya_ErrorProducido(string descripcion)
        {
            // This exact substring in the campaign's error text selects the prerequisites dialog.
            // Any change to that message sends it to the generic error path instead.
            if (descripcion.IndexOf("No existe dispositivo Bluetooth para mandar mensajes") >= 0)
            {
                this.Invoke(this.delegadoMostrarMensajePrerequisitos, this);
            }
            else
            {
                Errores.MostrarMensajeError(new Exception(descripcion), "Error en la ejecución de la campaña");
            }
                        
            try
            {
                // The campaign is stopped after every error. If stopping throws, the banner is
                // restored directly so the control does not keep showing an active campaign.
                envioCampanya.PararCampanya();
            }
            catch
            {
                try
                {
                    this.Invoke(this.delegadoActualizarEstadoCampanya, this, false);
                }
                catch
                {
                }
            }
        }
        #endregion
        /// <summary>
        /// Evento producido cuando se hace click en la opción para mostrar información detallada del contacto.
        /// </summary>
        /// <param name="sender">quien envia</param>
        /// <param name="e">argumentos adicionales</param>
        private void verInformaciónDetalladaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Mostrando el dispositivo BluetoothDeviceInfo con todos sus datos.
                if (this.listViewContactos.SelectedItems.Count > 0)
                {
                    ((InTheHand.Net.Sockets.BluetoothDeviceInfo)this.listViewContactos.SelectedItems[0].Tag).ShowDialog();
                }
                else
                {
                    // An empty selection is reported through the same error message path as any
                    // other failure.
                    throw new Exception("No ha seleccionado ningún dispositivo Bluetooth");
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al mostrar información detallada");
            }
        }
        #region Código generado por el Diseñador de componentes

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
          
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrMostrarProgresoCampanya));
            this.barraHerramientas = new System.Windows.Forms.ToolStrip();
            this.tlLblVista = new System.Windows.Forms.ToolStripLabel();
            this.tlCmbBoxVista = new System.Windows.Forms.ToolStripComboBox();
            this.tlLblContaElementos = new System.Windows.Forms.ToolStripLabel();
            this.listViewContactos = new System.Windows.Forms.ListView();
            this.nombreDispositivo = new System.Windows.Forms.ColumnHeader();
            this.direccion = new System.Windows.Forms.ColumnHeader();
            this.ultimaVezVisto = new System.Windows.Forms.ColumnHeader();
            this.intentosConexionError = new System.Windows.Forms.ColumnHeader();
            this.intentosConexionTimeOut = new System.Windows.Forms.ColumnHeader();
            this.ctxMenuContactos = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.verInformaciónDetalladaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgListIconosGrandes = new System.Windows.Forms.ImageList(this.components);
            this.imgListIconosPequenyos = new System.Windows.Forms.ImageList(this.components);
            this.lblLetreroCampanyaDesactivada = new System.Windows.Forms.Label();
            this.modelo = new System.Windows.Forms.ColumnHeader();
            this.barraHerramientas.SuspendLayout();
            this.ctxMenuContactos.SuspendLayout();
            this.SuspendLayout();
            // 
            // barraHerramientas
            // 
            this.barraHerramientas.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlLblVista,
            this.tlCmbBoxVista,
            this.tlLblContaElementos});
            this.barraHerramientas.Location = new System.Drawing.Point(0, 0);
            this.barraHerramientas.Name = "barraHerramientas";
            this.barraHerramientas.Size = new System.Drawing.Size(536, 25);
            this.barraHerramientas.TabIndex = 0;
            this.barraHerramientas.Text = "toolStrip1";
            // 
            // tlLblVista
            // 
            this.tlLblVista.Name = "tlLblVista";
            this.tlLblVista.Size = new System.Drawing.Size(37, 22);
            this.tlLblVista.Text = "Vista :";
            // 
            // tlCmbBoxVista
            // 
            this.tlCmbBoxVista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tlCmbBoxVista.Items.AddRange(new object[] {
            "Icono Pequeños",
            "Iconos Grandes",
            "Tira",
            "Lista",
            "Detalles"});
            this.tlCmbBoxVista.Name = "tlCmbBoxVista";
            this.tlCmbBoxVista.Size = new System.Drawing.Size(121, 25);
            this.tlCmbBoxVista.SelectedIndexChanged += new System.EventHandler(this.tlCmbBoxVista_SelectedIndexChanged);
            // 
            // tlLblContaElementos
            // 
            this.tlLblContaElementos.Name = "tlLblContaElementos";
            this.tlLblContaElementos.Size = new System.Drawing.Size(186, 22);
            this.tlLblContaElementos.Text = "0 Dispositivo(s) Bluetooth detectados";
            // 
            // listViewContactos
            // 
            this.listViewContactos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nombreDispositivo,
            this.direccion,
            this.ultimaVezVisto,
            this.modelo,
            this.intentosConexionError,
            this.intentosConexionTimeOut});
            this.listViewContactos.ContextMenuStrip = this.ctxMenuContactos;
            this.listViewContactos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewContactos.LargeImageList = this.imgListIconosGrandes;
            this.listViewContactos.Location = new System.Drawing.Point(0, 25);
            this.listViewContactos.MultiSelect = false;
            this.listViewContactos.Name = "listViewContactos";
            this.listViewContactos.ShowItemToolTips = true;
            this.listViewContactos.Size = new System.Drawing.Size(536, 377);
            this.listViewContactos.SmallImageList = this.imgListIconosPequenyos;
            this.listViewContactos.TabIndex = 1;
            this.listViewContactos.UseCompatibleStateImageBehavior = false;
            // 
            // nombreDispositivo
            // 
            this.nombreDispositivo.Text = "Nombre Dispositivo";
            this.nombreDispositivo.Width = 120;
            // 
            // direccion
            // 
            this.direccion.Text = "Dirección";
            this.direccion.Width = 120;
            // 
            // ultimaVezVisto
            // 
            this.ultimaVezVisto.Text = "Ultima vez visto";
            this.ultimaVezVisto.Width = 150;
            // 
            // intentosConexionError
            // 
            this.intentosConexionError.DisplayIndex = 3;
            this.intentosConexionError.Text = "Intentos Error";
            this.intentosConexionError.Width = 90;
            // 
            // intentosConexionTimeOut
            // 
            this.intentosConexionTimeOut.DisplayIndex = 4;
            this.intentosConexionTimeOut.Text = "Intentos Timeout";
            this.intentosConexionTimeOut.Width = 105;
            // 
            // ctxMenuContactos
            // 
            this.ctxMenuContactos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verInformaciónDetalladaToolStripMenuItem});
            this.ctxMenuContactos.Name = "ctxMenuContactos";
            this.ctxMenuContactos.Size = new System.Drawing.Size(210, 26);
            // 
            // verInformaciónDetalladaToolStripMenuItem
            // 
            this.verInformaciónDetalladaToolStripMenuItem.Name = "verInformaciónDetalladaToolStripMenuItem";
            this.verInformaciónDetalladaToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.verInformaciónDetalladaToolStripMenuItem.Text = "Ver Información Detallada";
            this.verInformaciónDetalladaToolStripMenuItem.Click += new System.EventHandler(this.verInformaciónDetalladaToolStripMenuItem_Click);
            // 
            // imgListIconosGrandes
            // 
            this.imgListIconosGrandes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListIconosGrandes.ImageStream")));
            this.imgListIconosGrandes.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListIconosGrandes.Images.SetKeyName(0, "ContactoBase.PNG");
            this.imgListIconosGrandes.Images.SetKeyName(1, "ContactoEnviado.PNG");
            this.imgListIconosGrandes.Images.SetKeyName(2, "ContactoRechazado.PNG");
            this.imgListIconosGrandes.Images.SetKeyName(3, "ContactoConectando.PNG");
            this.imgListIconosGrandes.Images.SetKeyName(4, "ContactoError.PNG");
            this.imgListIconosGrandes.Images.SetKeyName(5, "ContactoFormatoNoValido.PNG");
            this.imgListIconosGrandes.Images.SetKeyName(6, "ContactoTimeOut.PNG");
            this.imgListIconosGrandes.Images.SetKeyName(7, "ContactoNomovil.PNG");
            // 
            // imgListIconosPequenyos
            // 
            this.imgListIconosPequenyos.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListIconosPequenyos.ImageStream")));
            this.imgListIconosPequenyos.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListIconosPequenyos.Images.SetKeyName(0, "ContactoBasePequenyo.PNG");
            this.imgListIconosPequenyos.Images.SetKeyName(1, "ContactoEnviadoPequenyo.PNG");
            this.imgListIconosPequenyos.Images.SetKeyName(2, "ContactoRechazadoPequenyo.PNG");
            this.imgListIconosPequenyos.Images.SetKeyName(3, "ContactoConectandoPequenyo.PNG");
            this.imgListIconosPequenyos.Images.SetKeyName(4, "ContactoErrorPequenyo.PNG");
            this.imgListIconosPequenyos.Images.SetKeyName(5, "ContactoFormatoNoValidoPequenyo.PNG");
            this.imgListIconosPequenyos.Images.SetKeyName(6, "ContactoTimeOutPequenyo.PNG");
            this.imgListIconosPequenyos.Images.SetKeyName(7, "ContactoNoMovilPequenyo.PNG");
            // 
            // lblLetreroCampanyaDesactivada
            // 
            this.lblLetreroCampanyaDesactivada.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblLetreroCampanyaDesactivada.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLetreroCampanyaDesactivada.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLetreroCampanyaDesactivada.Location = new System.Drawing.Point(0, 25);
            this.lblLetreroCampanyaDesactivada.Name = "lblLetreroCampanyaDesactivada";
            this.lblLetreroCampanyaDesactivada.Size = new System.Drawing.Size(536, 377);
            this.lblLetreroCampanyaDesactivada.TabIndex = 2;
            this.lblLetreroCampanyaDesactivada.Text = "LA CAMPAÑA NO HA EMPEZADO";
            this.lblLetreroCampanyaDesactivada.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // modelo
            // 
            this.modelo.DisplayIndex = 5;
            this.modelo.Text = "Modelo";
            this.modelo.Width = 90;
            // 
            // CtrMostrarProgresoCampanya
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblLetreroCampanyaDesactivada);
            this.Controls.Add(this.listViewContactos);
            this.Controls.Add(this.barraHerramientas);
            this.Name = "CtrMostrarProgresoCampanya";
            this.Size = new System.Drawing.Size(536, 402);
            this.barraHerramientas.ResumeLayout(false);
            this.barraHerramientas.PerformLayout();
            this.ctxMenuContactos.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip barraHerramientas;
        private System.Windows.Forms.ListView listViewContactos;
        private System.Windows.Forms.ToolStripLabel tlLblVista;
        private System.Windows.Forms.ToolStripComboBox tlCmbBoxVista;
        private System.Windows.Forms.ImageList imgListIconosGrandes;
        private System.Windows.Forms.ImageList imgListIconosPequenyos;
        private System.Windows.Forms.Label lblLetreroCampanyaDesactivada;
        private System.Windows.Forms.ColumnHeader nombreDispositivo;
        private System.Windows.Forms.ColumnHeader direccion;
        private System.Windows.Forms.ColumnHeader ultimaVezVisto;
        private System.Windows.Forms.ContextMenuStrip ctxMenuContactos;
        private System.Windows.Forms.ToolStripMenuItem verInformaciónDetalladaToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel tlLblContaElementos;
        private System.Windows.Forms.ColumnHeader intentosConexionError;
        private System.Windows.Forms.ColumnHeader intentosConexionTimeOut;
        private System.Windows.Forms.ColumnHeader modelo;
    }
}
