/*
 * Seeds two campaigns, one terminal name and five contacts through AccesoDatos, then checks the
 * counts and rows that the history window and the PDF report derive from them. xUnit builds a new
 * instance for each test and disposes it afterwards, so the seeding and the deletes wrap every
 * test. The constructor calls Dispose first to clear rows left by a run that stopped early.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalmeTec.Datasets;
using RalmeTec.Formularios;
using Xunit;
using static Comun.Procesos;
using static RalmeTecTests.Formularios;

namespace RalmeTecTests
{
    /// <summary>Campaign history window (both tabs) and its PDF report, over contacts put in the test database.</summary>
    public class HistoricoTests : IDisposable
    {
        /// <summary>
        /// Every delete in Dispose filters by these two ids, so any other rows carrying them would
        /// be removed too.
        /// </summary>
        private const int idActual = 90901, idPasada = 90902;

        public HistoricoTests()
        {
            // Deleting rows that don't exist does nothing, so this is harmless on a clean
            // database.
            Dispose();
            // The current campaign starts long ago so it comes first among any campaign running now.
            AccesoDatos.Ejecutar("INSERT INTO CAMPANYA (idCampanya, nombreCampanya, fechaInicio, fechaFin) VALUES (?, ?, ?, ?)", idActual, "Campaña en curso", new DateTime(2000, 1, 1), DateTime.Now.AddDays(1));
            AccesoDatos.Ejecutar("INSERT INTO CAMPANYA (idCampanya, nombreCampanya, fechaInicio, fechaFin) VALUES (?, ?, ?, ?)", idPasada, "Rebajas de enero", new DateTime(2001, 1, 1), new DateTime(2001, 1, 31));
            // Only the first address gets a terminal name, and the current-campaign grid test
            // looks for it in column 1.
            AccesoDatos.Ejecutar("INSERT INTO TERMINAL (direccion, nombre) VALUES (?, ?)", "00A0C6909011", "Nokia de Ana");
            // Current campaign: 2 contacts, 1 sent, so its labels should read 2 and 1.
            Contacto(idActual, "00A0C6909011", true);
            Contacto(idActual, "00A0C6909012", false);
            // Past campaign: 3 contacts, 2 sent, so the history tab and the report should show 3
            // and 2.
            Contacto(idPasada, "00A0C6909011", true);
            Contacto(idPasada, "00A0C6909012", true);
            Contacto(idPasada, "00A0C6909013", false);
        }

        public void Dispose()
        {
            AccesoDatos.Ejecutar("DELETE FROM CONTACTO WHERE idCampanya IN (?, ?)", idActual, idPasada);
            AccesoDatos.Ejecutar("DELETE FROM CAMPANYA WHERE idCampanya IN (?, ?)", idActual, idPasada);
            AccesoDatos.Ejecutar("DELETE FROM TERMINAL WHERE direccion = ?", "00A0C6909011");
        }

        [Fact]
        public void PestanyaCampanyaActual_MuestraSusContactosYTotales()
        {
            using (FrmHistoricoCampanyas frm = Abrir())
            {
                // Nothing is selected, so the labels reflect the campaign seeded as current.
                Assert.Equal("2", Campo<Label>(frm, "lblCuantosDetectados").Text);
                Assert.Equal("1", Campo<Label>(frm, "lblCuantosEnviados").Text);
                DataGridView grid = Campo<DataGridView>(frm, "dgViewCampanya");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), fila => "Nokia de Ana".Equals(fila.Cells[1].Value));
            }
        }

        [Fact]
        public void PestanyaHistorico_MuestraLaCampanyaElegida()
        {
            using (FrmHistoricoCampanyas frm = Abrir())
            {
                Campo<ComboBox>(frm, "cmbBoxCampanya").SelectedValue = idPasada;
                Campo<TabControl>(frm, "tabHistoricos").SelectedIndex = 1;
                // DoEvents pumps pending messages so the handlers for the selection and the tab
                // change have run before the labels are read.
                Application.DoEvents();
                // Both tabs share the same labels, which now show the past campaign's totals.
                Assert.Equal("3", Campo<Label>(frm, "lblCuantosDetectados").Text);
                Assert.Equal("2", Campo<Label>(frm, "lblCuantosEnviados").Text);
                Assert.Equal(3, Campo<DataGridView>(frm, "dgViewHistorico").Rows.Count);
            }
        }

        [Fact]
        public void InformePdf_LlevaNombreYTotalesDeLaCampanya()
        {
            // A random temporary name, so concurrent runs don't write to the same file.
            string ruta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
            using (FrmInformeHistorico frm = new FrmInformeHistorico())
            {
                frm.IdCampanya = idPasada;
                frm.GuardarPdf(ruta);
            }
            // This Ejecutar is the static import from Comun.Procesos. It runs the pdftotext
            // command with '-' as its output, so the extracted text comes back as the returned
            // string.
            string texto = Ejecutar("pdftotext", ruta + " -");
            File.Delete(ruta);
            Assert.Contains("Rebajas de enero", texto);
            Assert.Contains("Total detectados: 3", texto);
            Assert.Contains("Total enviados: 2", texto);
            // This is the past campaign's unsent contact, so the report lists unsent contacts too.
            Assert.Contains("00A0C6909013", texto);
        }

        // Shown so Load fills it; disposed rather than closed, which would ask for confirmation.
        private static FrmHistoricoCampanyas Abrir()
        {
            FrmHistoricoCampanyas frm = new FrmHistoricoCampanyas();
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// Every contact is dated now with one attempt; only the campaign, the address and the sent
        /// flag vary.
        /// </summary>
        private static void Contacto(int idCampanya, string direccion, bool enviado)
        {
            AccesoDatos.Ejecutar("INSERT INTO CONTACTO (idCampanya, direccionTerminal, fecha, enviado, numeroIntentos) VALUES (?, ?, ?, ?, ?)", idCampanya, direccion, DateTime.Now, enviado, 1);
        }
    }
}
