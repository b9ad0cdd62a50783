using System;
using System.Windows.Forms;
using RalmeTec.Datasets.DsAsistenteCampanyaTableAdapters;
using RalmeTec.ClasesAuxiliares;

namespace RalmeTec.Formularios.AsistenteCampanyas
{
    /// <summary>
    /// Última ventana del asistente de campañas: el nombre con el que los teléfonos ven al emisor y
    /// los intentos de conexión. Finalizar guarda la campaña.
    /// </summary>
    public partial class FrmAsistente3 : FrmAsistenteCampanya
    {
        private IActualizable objetoActualizable;

        public FrmAsistente3(IActualizable unObjetoActualizable)
        {
            InitializeComponent();
            this.objetoActualizable = unObjetoActualizable;

            this.txtBoxRemitente.Text = VariablesGlobales.dtCampanyaAsistente[0].remitente;
            this.numUpDownIntentosTimeout.Value = VariablesGlobales.dtCampanyaAsistente[0].intentosConexionDispositivo;
            this.numUpDownIntentosError.Value = VariablesGlobales.dtCampanyaAsistente[0].intentosConexionError;
        }

        private void GuardarValores()
        {
            VariablesGlobales.dtCampanyaAsistente[0].remitente = this.txtBoxRemitente.Text;
            VariablesGlobales.dtCampanyaAsistente[0].intentosConexionDispositivo = (short)this.numUpDownIntentosTimeout.Value;
            VariablesGlobales.dtCampanyaAsistente[0].intentosConexionError = (short)this.numUpDownIntentosError.Value;
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            try
            {
                GuardarValores();

                FrmAsistente2 unFrmAsistente2 = new FrmAsistente2(objetoActualizable);

                unFrmAsistente2.Show();
                unFrmAsistente2.Focus();

                this.Close();
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al pasar a la ventana anterior del asistente");
            }
        }

        /// <summary>
        /// Guarda la campaña (nueva o editada), avisa al objeto actualizable y cierra el asistente.
        /// </summary>
        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            try
            {
                GuardarValores();

                new CAMPANYATableAdapter().Update(VariablesGlobales.dtCampanyaAsistente);

                if (objetoActualizable != null)
                {
                    objetoActualizable.ActualizarContenidoCampanyas();
                }

                this.Close();
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al guardar la campaña");
            }
        }
    }
}
