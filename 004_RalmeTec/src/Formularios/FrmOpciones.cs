/*
 * Options dialog that edits three settings held by Configuracion: starting automatically, starting
 * minimized, and the interval in seconds between checks. Load copies the stored values into the
 * controls. Aceptar writes them back and calls GuardarConfiguracion before closing, while Cancelar
 * closes without writing anything.
 */
using System;
using System.Windows.Forms;

namespace RalmeTec.Formularios
{
    public partial class FrmOpciones : Form
    {
        public FrmOpciones()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Indica si se puede acceder a las opciones en red
        /// </summary>
        public bool OpcionesEnRedActivas
        {
            // Enables or disables the whole network-installation group, so the interval can be
            // locked while the startup options stay editable.
            get { return this.grpBoxOpcRed.Enabled; }
            set { this.grpBoxOpcRed.Enabled = value; }
        }
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                Configuracion.Autoarranque = chkBoxautoarranque.Checked;
                Configuracion.ArranqueMinimizado = chkMinimizar.Checked;
                // The spinner limits the value to 30 through 3600 seconds before it is stored.
                Configuracion.SegundosComprobaciones = (int)numUpDownSegundosComprobaciones.Value;
                Configuracion.GuardarConfiguracion();
                this.Close();
            }        
            catch (Exception Ex)
	        {
                Errores.MostrarMensajeError(Ex, "Error al guardar opciones");
	        }                                   
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception Ex)
            {
                Errores.MostrarMensajeError(Ex, "Error al cerrar ventana de opciones");
            }
        }

        private void FrmOpciones_Load(object sender, EventArgs e)
        {
            try
            {
                this.chkBoxautoarranque.Checked = Configuracion.Autoarranque;
                this.chkMinimizar.Checked = Configuracion.ArranqueMinimizado;
                // A stored value outside 30 to 3600 makes this assignment throw; the catch reports
                // it, the two checkboxes keep the values already loaded, and the spinner stays at
                // 30.
                this.numUpDownSegundosComprobaciones.Value = Configuracion.SegundosComprobaciones;
            }
            catch (Exception Ex)
            {
                Errores.MostrarMensajeError(Ex, "Error al cargar ventana de Opciones");
            }
        }

    }
}
