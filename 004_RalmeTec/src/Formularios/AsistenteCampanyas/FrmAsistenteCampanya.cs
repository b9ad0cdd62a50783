using System;
using System.Windows.Forms;
using RalmeTec.ClasesAuxiliares;

namespace RalmeTec.Formularios.AsistenteCampanyas
{
    /// <summary>
    /// Base de los pasos del asistente de campañas: los botones Anterior, Siguiente y Cancelar.
    /// Cada paso abre el siguiente (o el anterior) antes de cerrarse.
    /// </summary>
    public partial class FrmAsistenteCampanya : Form
    {
        public FrmAsistenteCampanya()
        {
            InitializeComponent();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al cancelar el asistente");
            }
        }

        /// <summary>
        /// Si no queda abierto ningún otro paso, el asistente ha terminado (o se ha cancelado): la
        /// campaña a medias se descarta, y el siguiente asistente empieza una nueva.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            foreach (Form formulario in Application.OpenForms)
            {
                if (formulario != this && formulario is FrmAsistenteCampanya)
                {
                    return;
                }
            }
            VariablesGlobales.dtCampanyaAsistente = null;
        }
    }
}
