using System;
using System.Windows.Forms;
using RalmeTec.Datasets;
using RalmeTec.ClasesAuxiliares;

namespace RalmeTec.Formularios.AsistenteCampanyas
{
    /// <summary>
    /// Primera ventana del asistente de campañas: nombre de la campaña y cuándo empieza y termina.
    /// </summary>
    public partial class FrmAsistente1 : FrmAsistenteCampanya
    {
        /// <summary>
        /// Se pasa sin cambios al siguiente paso, que lo avisa al guardar la campaña.
        /// </summary>
        private IActualizable objetoActualizable;

        /// <summary>
        /// Abre el primer paso. Empieza una campaña nueva si el asistente no tiene ninguna; si no
        /// (al volver del paso 2, o al editar), muestra la que tiene.
        /// </summary>
        /// <param name="unObjetoActualizable">Objeto actualizable (puede ser null).</param>
        public FrmAsistente1(IActualizable unObjetoActualizable)
        {
            InitializeComponent();
            this.objetoActualizable = unObjetoActualizable;
            this.btnAnterior.Enabled = false;

            if (VariablesGlobales.dtCampanyaAsistente == null || VariablesGlobales.dtCampanyaAsistente.Rows.Count == 0)
            {
                VariablesGlobales.dtCampanyaAsistente = new DsAsistenteCampanya.CAMPANYADataTable();
                DsAsistenteCampanya.CAMPANYARow fila = VariablesGlobales.dtCampanyaAsistente.NewRow();
                fila.fechaCreacion = DateTime.Now;
                fila.fechaInicio = DateTime.Now;
                fila.fechaFin = DateTime.Now.AddDays(1);
                fila.remitente = "ZalleDex";
                fila.intentosConexionDispositivo = 3;
                fila.intentosConexionError = 3;
                VariablesGlobales.dtCampanyaAsistente.Rows.Add(fila);
            }

            this.txtBoxNombre.Text = VariablesGlobales.dtCampanyaAsistente[0]["nombreCampanya"] as string;
            this.dtpFechaInicio.Value = VariablesGlobales.dtCampanyaAsistente[0].fechaInicio;
            this.dtpFechaFin.Value = VariablesGlobales.dtCampanyaAsistente[0].fechaFin;
        }

        /// <summary>
        /// Comprueba que la campaña tiene nombre y unas fechas en las que se puede hacer.
        /// </summary>
        private bool ValoresIntroducidosCorrectos(out string descripcionFallo)
        {
            descripcionFallo = "";

            if (this.txtBoxNombre.Text.Trim() == "")
            {
                descripcionFallo = "Debe dar un nombre a la campaña";
            }
            else if (this.dtpFechaFin.Value <= this.dtpFechaInicio.Value)
            {
                descripcionFallo = "La fecha de fin debe ser posterior a la de inicio";
            }
            else if (this.dtpFechaFin.Value <= DateTime.Now)
            {
                descripcionFallo = "La fecha de fin ya ha pasado";
            }

            return descripcionFallo == "";
        }

        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            string mensajeError;

            try
            {
                if (this.ValoresIntroducidosCorrectos(out mensajeError))
                {
                    VariablesGlobales.dtCampanyaAsistente[0].nombreCampanya = this.txtBoxNombre.Text.Trim();
                    VariablesGlobales.dtCampanyaAsistente[0].fechaInicio = this.dtpFechaInicio.Value;
                    VariablesGlobales.dtCampanyaAsistente[0].fechaFin = this.dtpFechaFin.Value;

                    FrmAsistente2 unFrmAsistente2 = new FrmAsistente2(objetoActualizable);

                    unFrmAsistente2.Show();
                    unFrmAsistente2.Focus();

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
    }
}
