/*
 * Edits the network settings kept in Configuracion and registers or unregisters this installation
 * with the central server's web service. On load, the text boxes are filled from Configuracion,
 * and the stored GUID decides which of the two buttons is enabled. Registering and unregistering
 * call the service at the address in the URL box, then persist the configuration and refresh the
 * GUID display.
 */
using System;
using System.Windows.Forms;
using ActualizadorZalleDex.SWActualizacion;

namespace RalmeTec.Formularios.ConfigurarAutonomo
{
    /// <summary>
    /// Configura la instalación en red: dirección del servidor central, usuario, contraseña y
    /// nombre de la instalación. Registra la instalación en el central, que le da su GUID, o la
    /// desregistra, y lo guarda todo en la configuración.
    /// </summary>
    public partial class FrmConfigurarEnRed : Form
    {
        public FrmConfigurarEnRed()
        {
            InitializeComponent();
        }

        private void FrmConfigurarEnRed_Load(object sender, EventArgs e)
        {
            try
            {
                txtUrl.Text = Configuracion.UrlConexion;
                txtUsuario.Text = Configuracion.Usuario;
                txtPassword.Text = Configuracion.Password;
                txtNombre.Text = Configuracion.NombreInstalacion;
                MostrarGuid();
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al cargar la configuración en red");
            }
        }

        // Muestra el GUID y deja registrar o desregistrar según la instalación lo tenga o no
        private void MostrarGuid()
        {
            lblGuid.Text = Configuracion.GuidInstalacion;
            // An empty GUID means the installation is not registered: with "" Registrar is enabled
            // and Desregistrar disabled, and the next line keeps the two buttons opposite.
            btnRegistrar.Enabled = Configuracion.GuidInstalacion.Length == 0;
            btnDesregistrar.Enabled = !btnRegistrar.Enabled;
        }

        /// <summary>
        /// A new proxy is built on every call and pointed at the URL box, not the saved address, so
        /// an edited but unsaved address is used straight away.
        /// </summary>
        private actualizacion CrearServicio()
        {
            actualizacion unSW = new actualizacion();
            unSW.Url = txtUrl.Text;
            return unSW;
        }

        private void GuardarDatos()
        {
            Configuracion.UrlConexion = txtUrl.Text;
            Configuracion.Usuario = txtUsuario.Text;
            Configuracion.Password = txtPassword.Text;
            Configuracion.NombreInstalacion = txtNombre.Text;
        }

        private void btnRegistrar_Click(object sender, EventArgs e)
        {
            try
            {
                // El central da de alta la instalación y devuelve su GUID
                Configuracion.GuidInstalacion = CrearServicio().RegistrarEmisorCampanyas(txtUsuario.Text, txtPassword.Text, txtNombre.Text);
                // The boxes are copied into Configuracion only after the service has returned a
                // GUID. If the call throws, the catch shows the error and nothing is changed or
                // saved.
                GuardarDatos();
                Configuracion.GuardarConfiguracion();
                MostrarGuid();
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al registrar la instalación en red");
            }
        }

        private void btnDesregistrar_Click(object sender, EventArgs e)
        {
            try
            {
                if (CrearServicio().DesregistrarEmisorCampanyas(txtUsuario.Text, txtPassword.Text, Configuracion.GuidInstalacion))
                {
                    Configuracion.GuidInstalacion = "";
                    Configuracion.GuardarConfiguracion();
                    MostrarGuid();
                }
                else
                {
                    // A false answer becomes an exception so it ends in the same error message as
                    // a failed call, and the stored GUID is kept.
                    throw new Exception("El servidor central no ha desregistrado la instalación");
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al desregistrar la instalación en red");
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                GuardarDatos();
                Configuracion.GuardarConfiguracion();
                // The form closes only after saving succeeds, so it stays open when saving throws.
                this.Close();
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al guardar la configuración en red");
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Cancel does not copy the boxes into Configuracion, although a register or unregister
            // done in the meantime has already been saved.
            this.Close();
        }
    }
}
