/*
 * Keeps a total operation count, a current step, a window title and a status label, and each
 * setter rewrites all four to a file as "total|current|title|status". On load the form starts a
 * separate executable from the application directory, and on close it kills that process if it is
 * still running and releases the handle.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace RalmeTec.Formularios.Utilidad
{
    public partial class FrmBarraProgreso : Form
    {
        private int totalOperaciones;
        private int numeroOperacionActual;
        /// <summary>
        /// Handle of the process started in Load; it stays null until then, so closing before Load
        /// skips cleanup.
        /// </summary>
        private Process p;

        public FrmBarraProgreso()
        {
            InitializeComponent();
            this.Visible = false;
            p = null;
        }

        public int TotalOperaciones
        {
            get { return totalOperaciones; }
            set
            {
                if (value <= 0)
                {
                    throw new Exception("El total de operaciones debe ser superior a 0");
                }
                totalOperaciones = value;
                // Resetting the step means setting a total of 5 writes "5|0|title|status".
                NumeroOperacionActual = 0;
            }
        }

        public int NumeroOperacionActual
        {
            get { return numeroOperacionActual; }
            set
            {
                numeroOperacionActual = value;
                EscribirEstadoBarra();
            }
        }

        public string TituloVentana
        {
            get { return this.Text; }
            set
            {
                this.Text = value;
                EscribirEstadoBarra();
            }
        }

        public string EtiquetaEstado
        {
            get { return tlStrLblEstado.Text; }
            set
            {
                // A 100-character value keeps its first 70 characters, while a shorter value is
                // kept whole.
                tlStrLblEstado.Text = value.Substring(0,Math.Min(70, value.Length));
                EscribirEstadoBarra();
            }
        }

        private void EscribirEstadoBarra()
        {
            try
            {
                // Any exception from the write is ignored, so a missing or locked file never stops
                // a setter.
                System.IO.File.WriteAllText(Constantes.kRutasFicheros.kRutaFicheroBarraProgreso, totalOperaciones + "|" + numeroOperacionActual + "|" + this.Text + "|" + tlStrLblEstado.Text);
            }
            catch { }
        }

        private void FrmBarraProgreso_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (p != null)
            {
                // The progress window may have ended already, closed by the user.
                if (!p.HasExited)
                {
                    p.Kill();
                }
                p.Dispose();
            }
        }

        private void FrmBarraProgreso_Load(object sender, EventArgs e)
        {
            p = Process.Start(Constantes.kRutasFicheros.kDirectorioAplicacion + @"\BarraProgresoInfinito.exe");
        }
    }
}
