using System;
using System.Windows.Forms;
using RalmeTec.Datasets;
using RalmeTec.Datasets.DsAsistenteCampanyaTableAdapters;
using RalmeTec.ClasesAuxiliares;
using RalmeTec.Formularios.AsistenteCampanyas;

namespace RalmeTec.Formularios
{
    /// <summary>
    /// Lista las campañas locales. Editar abre la elegida en el asistente, que la guarda de nuevo;
    /// Borrar la elimina.
    /// </summary>
    public partial class FrmGestionarCampanya : Form, IActualizable
    {
        public FrmGestionarCampanya()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Indica si se puede borrar una campaña (en red no se puede)
        /// </summary>
        public bool BotoBorrarActivo
        {
            get { return this.btnBorrar.Enabled; }
            set { this.btnBorrar.Enabled = value; }
        }

        /// <summary>
        /// Indica si se puede editar una campaña (en red no se puede)
        /// </summary>
        public bool BotoEditarActivo
        {
            get { return this.btnEditar.Enabled; }
            set { this.btnEditar.Enabled = value; }
        }

        /// <summary>
        /// El asistente avisa aquí al guardar una campaña editada.
        /// </summary>
        public void ActualizarContenidoCampanyas()
        {
            taCampanya.Fill(dsAsistenteCampanya.CAMPANYA);
        }

        private void FrmGestionarCampanya_Load(object sender, EventArgs e)
        {
            try
            {
                taCampanya.Fill(dsAsistenteCampanya.CAMPANYA);
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al cargar las campañas");
            }
        }

        /// <summary>
        /// La campaña de la fila elegida, o null si la lista está vacía.
        /// </summary>
        private DsAsistenteCampanya.CAMPANYARow CampanyaSeleccionada()
        {
            if (this.dgvCampanyas.CurrentRow == null)
            {
                return null;
            }
            return (DsAsistenteCampanya.CAMPANYARow)((System.Data.DataRowView)this.dgvCampanyas.CurrentRow.DataBoundItem).Row;
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            try
            {
                DsAsistenteCampanya.CAMPANYARow campanya = CampanyaSeleccionada();
                if (campanya != null)
                {
                    // El asistente trabaja sobre su propia copia de la fila.
                    VariablesGlobales.dtCampanyaAsistente = new DsAsistenteCampanya.CAMPANYADataTable();
                    taCampanya.FillByIdCampanya(VariablesGlobales.dtCampanyaAsistente, campanya.idCampanya);

                    FrmAsistente1 unFrmAsistente1 = new FrmAsistente1(this);
                    unFrmAsistente1.Show();
                    unFrmAsistente1.Focus();
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al editar la campaña");
            }
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            try
            {
                DsAsistenteCampanya.CAMPANYARow campanya = CampanyaSeleccionada();
                if (campanya != null)
                {
                    taCampanya.Delete(campanya.idCampanya);
                    taCampanya.Fill(dsAsistenteCampanya.CAMPANYA);
                }
            }
            catch (Exception ex)
            {
                Errores.MostrarMensajeError(ex, "Error al borrar la campaña");
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
