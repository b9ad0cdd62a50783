/*
 * Shows campaign contact history in two tabs: the first is bound to dsHistoricosCampanyasActual
 * and holds the campaign returned by FillByCampanyaActual, and the second is bound to
 * dsHistoricosCampanyas, where a combo box lists every campaign and reloads the contact grid for
 * the chosen one. The two bold labels below the tabs show detected and sent totals for the
 * selected tab. Load, combo changes and tab changes each recompute those totals through the
 * queries adapter. The PDF button opens a report for the visible tab's campaign, and closing the
 * window asks for confirmation.
 */
using System;
using System.Windows.Forms;

namespace RalmeTec.Formularios
{
    public partial class FrmHistoricoCampanyas : Form
    {
        public FrmHistoricoCampanyas()
        {
            InitializeComponent();
        }

        #region Funcionalidad
        /// <summary>
        /// Close raises FormClosing, so this button also goes through the OK/Cancel confirmation
        /// and can be cancelled there.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The current-campaign tab is filled first and sets the totals. The historic list is
        /// filled afterwards and overwrites the totals only if the history tab is already selected.
        /// </summary>
        private void FrmHistoricoCampanyas_Load(object sender, EventArgs e)
        {
            try
            {
                taCampanya.FillByCampanyaActual(dsHistoricosCampanyasActual.CAMPANYA);
                int idCampanya;

                // Only the first row is used if FillByCampanyaActual returns more than one
                // campaign.
                if (dsHistoricosCampanyasActual.CAMPANYA.Rows.Count > 0)
                {
                    idCampanya = dsHistoricosCampanyasActual.CAMPANYA[0].idCampanya;
                    taContactosCampanya.FillByIdCampanya(dsHistoricosCampanyasActual.CONTACTOS_CAMPANYA, idCampanya);
                    lblCuantosDetectados.Text = queries.CantidadContactosCampanya(idCampanya).ToString();
                    lblCuantosEnviados.Text = queries.CantidadContactosEnviadosCampanya(idCampanya).ToString();
                }
                else
                {
                    // With no current campaign, the grid is emptied and both totals are shown as
                    // zero.
                    dsHistoricosCampanyasActual.CONTACTOS_CAMPANYA.Rows.Clear();
                    lblCuantosDetectados.Text = "0";
                    lblCuantosEnviados.Text = "0";
                }

                taCampanya.Fill(dsHistoricosCampanyas.CAMPANYA);

                if (dsHistoricosCampanyas.CAMPANYA.Count > 0)
                {
                    // Selecting index 0 may raise cmbBoxCampanya_SelectedIndexChanged. The
                    // explicit fill below does not depend on whether that event fires.
                    cmbBoxCampanya.SelectedIndex = 0;
                    // SelectedValue comes from the idCampanya column (ValueMember), so this cast
                    // expects that column to hold an int.
                    idCampanya = (int)cmbBoxCampanya.SelectedValue;
                    taContactosCampanya.FillByIdCampanya(dsHistoricosCampanyas.CONTACTOS_CAMPANYA, idCampanya);

                    // Tab 0 is the current campaign. Totals for the selected historic campaign are
                    // written only while the history tab is showing, so they don't replace the
                    // current campaign's totals.
                    if (tabHistoricos.SelectedIndex > 0)
                    {
                        lblCuantosDetectados.Text = queries.CantidadContactosCampanya(idCampanya).ToString();
                        lblCuantosEnviados.Text = queries.CantidadContactosEnviadosCampanya(idCampanya).ToString();
                    }
                }
            }
            catch (Exception exception)
            {
                Errores.MostrarMensajeError(exception, "Error al cargar ventana de históricos");
            }
        }

        private void cmbBoxCampanya_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when the list is empty or nothing is selected. In that case
                // the historic grid is cleared and the totals reset to 0.
                if (cmbBoxCampanya.SelectedIndex >= 0)
                {
                    int idCampanya = (int)cmbBoxCampanya.SelectedValue;
                    taContactosCampanya.FillByIdCampanya(dsHistoricosCampanyas.CONTACTOS_CAMPANYA, idCampanya);

                    if (tabHistoricos.SelectedIndex > 0)
                    {
                        lblCuantosDetectados.Text = queries.CantidadContactosCampanya(idCampanya).ToString();
                        lblCuantosEnviados.Text = queries.CantidadContactosEnviadosCampanya(idCampanya).ToString();
                    }
                }
                else
                {
                    dsHistoricosCampanyas.CONTACTOS_CAMPANYA.Rows.Clear();
                    lblCuantosDetectados.Text = "0";
                    lblCuantosEnviados.Text = "0";
                }
            }
            catch (Exception exception)
            {
                Errores.MostrarMensajeError(exception, "Error al cambiar campaña selecciona del histórico");
            }
        }

        /// <summary>
        /// Recomputes only the bottom totals for the newly selected tab. The index 0 branch
        /// re-queries which campaign is current but does not refill its contact grid; the grid is
        /// cleared only when no current campaign exists.
        /// </summary>
        private void tabHistoricos_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idCampanya = -1;
            try
            {
                if (tabHistoricos.SelectedIndex == 0)
                {
                    taCampanya.FillByCampanyaActual(dsHistoricosCampanyasActual.CAMPANYA);
                    if (dsHistoricosCampanyasActual.CAMPANYA.Rows.Count > 0)
                    {
                        idCampanya = dsHistoricosCampanyasActual.CAMPANYA[0].idCampanya;
                        lblCuantosDetectados.Text = queries.CantidadContactosCampanya(idCampanya).ToString();
                        lblCuantosEnviados.Text = queries.CantidadContactosEnviadosCampanya(idCampanya).ToString();
                    }
                    else
                    {
                        dsHistoricosCampanyasActual.CONTACTOS_CAMPANYA.Rows.Clear();
                        lblCuantosDetectados.Text = "0";
                        lblCuantosEnviados.Text = "0";
                    }
                }
                else
                {
                    if (cmbBoxCampanya.SelectedIndex >= 0)
                    {
                        idCampanya = (int)cmbBoxCampanya.SelectedValue;
                        lblCuantosDetectados.Text = queries.CantidadContactosCampanya(idCampanya).ToString();
                        lblCuantosEnviados.Text = queries.CantidadContactosEnviadosCampanya(idCampanya).ToString();

                    }
                    else
                    {
                        lblCuantosDetectados.Text = "0";
                        lblCuantosEnviados.Text = "0";
                    }
                }
            }
            catch (Exception exception)
            {
                Errores.MostrarMensajeError(exception, "Error al calcular totales");
            }
        }

        private void FrmHistoricoCampanyas_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only OK lets the form close. Cancel, or dismissing the box, sets e.Cancel and
                // keeps the window open.
                DialogResult r = MessageBox.Show("¿Seguro que quiere cerrar la ventana de históricos?","Salir",MessageBoxButtons.OKCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
                if (r == DialogResult.OK)
                {
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                Errores.MostrarMensajeError(exception, "Error intentar cerrar la ventana");
            }
        }

        /// <summary>
        /// Passes the report form the campaign id of whichever tab is visible, or 0 when that tab
        /// has no campaign.
        /// </summary>
        private void btnPDF_Click(object sender, EventArgs e)
        {
            try
            {
                FrmInformeHistorico frm = new FrmInformeHistorico();

                if (tabHistoricos.SelectedIndex == 0)
                {
                    // The current campaign is re-queried at click time rather than reusing the
                    // value read at load.
                    taCampanya.FillByCampanyaActual(dsHistoricosCampanyasActual.CAMPANYA);
                    if (dsHistoricosCampanyasActual.CAMPANYA.Rows.Count > 0)
                    {
                        frm.IdCampanya = dsHistoricosCampanyasActual.CAMPANYA[0].idCampanya;
                    }
                    else
                    {
                        frm.IdCampanya = 0;
                    }
                }
                else
                {
                    if (cmbBoxCampanya.SelectedIndex >= 0)
                    {
                        frm.IdCampanya = (int)cmbBoxCampanya.SelectedValue;
                    }
                    else
                    {
                        frm.IdCampanya = 0;
                    }
                }
                // ShowDialog blocks until the report window closes. A modal form is not disposed
                // when it closes, so it is disposed explicitly afterwards.
                frm.ShowDialog();
                frm.Dispose();
            }
            catch (Exception exception)
            {
                Errores.MostrarMensajeError(exception, "Error al mostrar ventana de informe");
            }
        }

        #endregion
    }
}
