/*
 * Shows one campaign's report and writes the same report as an A4 PDF. Setting IdCampanya fills
 * the typed dataset with the campaign row, its contacts and two counts, and sets the labels; it
 * must run before GuardarPdf, which reads those cached values. The three static arrays drive the
 * contact table, which Fila lays out and Texto formats. The static constructor maps every font
 * request to a DejaVu file on disk.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace RalmeTec.Formularios
{
    /// <summary>
    /// Report of one campaign (name, dates, totals and contacts) that the user can save as a PDF file.
    /// </summary>
    public partial class FrmInformeHistorico : Form
    {
        /// <summary>
        /// The arrays line up by index as header, data column and width in points. Fila adds the
        /// widths from x = 40, so columns start at 40, 120, 210, 290, 330, 385, 420 and 460, and
        /// the last ends at 555.
        /// </summary>
        private static readonly string[] cabeceras = { "Dispositivo", "Nombre", "Fecha", "Enviado", "Rechazado", "Error", "Timeout", "Recurso" };
        private static readonly string[] columnas = { "direccionTerminal", "nombre", "fecha", "enviado", "rechazado", "error", "timeout", "descripcion" };
        private static readonly double[] anchos = { 80, 90, 80, 40, 55, 35, 40, 95 };

        /// <summary>
        /// Stays null when no row matches the id. The two count strings are built once in the
        /// setter and reused by the labels and the PDF.
        /// </summary>
        private Datasets.DsHistoricosCampanyas.CAMPANYARow campanya;
        private string detectados, enviados;

        /// <summary>
        /// Runs before the first instance is created, so the resolver is in place before GuardarPdf
        /// makes any XFont. The setting is global for the process.
        /// </summary>
        static FrmInformeHistorico()
        {
            // PDFsharp's Core build finds no system fonts under Mono: the report is written in DejaVu Sans.
            GlobalFontSettings.FontResolver = new FuentesDejaVu();
        }

        public FrmInformeHistorico()
        {
            InitializeComponent();
        }

        /// <summary>Loads the campaign to report on (0 = none).</summary>
        public int IdCampanya
        {
            set
            {
                campanya = null;
                taCampanya.Fill(dsHistoricosCampanyas.CAMPANYA);
                // The whole CAMPANYA table is loaded and scanned. An id with no row leaves
                // campanya null, so the label shows <ninguna>, the dates label is empty and the
                // PDF button is disabled.
                foreach (Datasets.DsHistoricosCampanyas.CAMPANYARow fila in dsHistoricosCampanyas.CAMPANYA)
                    if (fila.idCampanya == value)
                        campanya = fila;
                taContactosCampanya.FillByIdCampanya(dsHistoricosCampanyas.CONTACTOS_CAMPANYA, value);
                detectados = queries.CantidadContactosCampanya(value).ToString();
                enviados = queries.CantidadContactosEnviadosCampanya(value).ToString();

                lblCampanya.Text = "Campaña: " + (campanya == null ? "<ninguna>" : campanya.nombreCampanya);
                lblFechas.Text = campanya == null ? "" : "Inicio: " + Texto(campanya.fechaInicio) + "    Fin: " + Texto(campanya.fechaFin);
                lblTotales.Text = "Total detectados: " + detectados + "    Total enviados: " + enviados;
                // The click handler and GuardarPdf read campanya's name and dates, so saving is
                // offered only when a row was found.
                btnGuardarPDF.Enabled = campanya != null;
            }
        }

        private void btnGuardarPDF_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog dialogo = new SaveFileDialog())
                {
                    dialogo.Filter = "Documento PDF (*.pdf)|*.pdf";
                    dialogo.FileName = campanya.nombreCampanya + ".pdf";
                    if (dialogo.ShowDialog(this) == DialogResult.OK)
                        GuardarPdf(dialogo.FileName);
                }
            }
            catch (Exception exception)
            {
                Errores.MostrarMensajeError(exception, "Error al guardar el informe PDF");
            }
        }

        /// <summary>Writes the report of the loaded campaign as a PDF file.</summary>
        public void GuardarPdf(string ruta)
        {
            XFont titulo = new XFont("DejaVu Sans", 14, XFontStyleEx.Bold);
            XFont normal = new XFont("DejaVu Sans", 10);
            XFont negrita = new XFont("DejaVu Sans", 8, XFontStyleEx.Bold);
            XFont tabla = new XFont("DejaVu Sans", 8);
            PdfDocument documento = new PdfDocument();
            documento.Info.Title = "Informe de campaña " + campanya.nombreCampanya;
            XGraphics g = null;
            double y = 0;

            // Starting at -1 adds a first pass that only opens the first page, the only one with
            // the title block; contacts are rows 0 to Count - 1. With no contacts, the PDF is one
            // page holding the title and the header row.
            for (int i = -1; i < dsHistoricosCampanyas.CONTACTOS_CAMPANYA.Count; i++)
            {
                // A new page (with the header row of the table) when the first one starts or one is full.
                if (g == null || y > 800)
                {
                    PdfPage pagina = documento.AddPage();
                    pagina.Size = PdfSharp.PageSize.A4;
                    g = XGraphics.FromPdfPage(pagina);
                    y = 50;
                    if (i < 0)
                    {
                        g.DrawString("Informe de campaña: " + campanya.nombreCampanya, titulo, XBrushes.Black, 40, y);
                        g.DrawString("Inicio: " + Texto(campanya.fechaInicio) + "    Fin: " + Texto(campanya.fechaFin), normal, XBrushes.Black, 40, y += 22);
                        g.DrawString("Total detectados: " + detectados + "    Total enviados: " + enviados, normal, XBrushes.Black, 40, y += 16);
                        y += 28;
                    }
                    Fila(g, cabeceras, negrita, y);
                    g.DrawLine(XPens.Black, 40, y + 3, 555, y + 3);
                    // On the first page the header sits at y = 116 and rows at 130, 142 and so on.
                    // A row is drawn while y is at most 800, so 56 rows fit on the first page and
                    // 62 (from y = 64) on each later one, within A4's 842 points.
                    y += 14;
                }
                if (i < 0)
                    continue;
                DataRow contacto = dsHistoricosCampanyas.CONTACTOS_CAMPANYA[i];
                // Each cell is looked up by column name and formatted by Texto, so a DBNull value
                // prints as an empty string.
                Fila(g, Array.ConvertAll(columnas, c => Texto(contacto[c])), tabla, y);
                y += 12;
            }
            documento.Save(ruta);
        }

        private static void Fila(XGraphics g, string[] textos, XFont fuente, double y)
        {
            double x = 40;
            // x moves right by the width of the column just drawn. textos is read to its own
            // length, so it must not be longer than anchos.
            for (int i = 0; i < textos.Length; x += anchos[i], i++)
                g.DrawString(textos[i], fuente, XBrushes.Black, x, y);
        }

        /// <summary>
        /// true gives "Sí" and false gives "No", a DateTime gives day/month/year with 24-hour time,
        /// and anything else goes through Convert.ToString, which gives "" for null and DBNull.
        /// </summary>
        private static string Texto(object valor)
        {
            if (valor is bool)
                return (bool)valor ? "Sí" : "No";
            if (valor is DateTime)
                return ((DateTime)valor).ToString("dd/MM/yyyy HH:mm");
            return Convert.ToString(valor);
        }

        // Regular and bold DejaVu Sans from Debian's fonts-dejavu-core, whatever family is asked for.
        private class FuentesDejaVu : IFontResolver
        {
            /// <summary>
            /// Ignores the family and the italic flag: each request gets DejaVuSans, or
            /// DejaVuSans-Bold when bold, and that face name is what GetFont receives.
            /// </summary>
            public FontResolverInfo ResolveTypeface(string familia, bool negrita, bool cursiva)
            {
                return new FontResolverInfo(negrita ? "DejaVuSans-Bold" : "DejaVuSans");
            }

            public byte[] GetFont(string cara)
            {
                // The face name becomes the file name, so DejaVuSans-Bold reads
                // DejaVuSans-Bold.ttf. A missing file makes ReadAllBytes throw inside GuardarPdf,
                // which ends in the PDF button's error message.
                return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + cara + ".ttf");
            }
        }
    }
}
