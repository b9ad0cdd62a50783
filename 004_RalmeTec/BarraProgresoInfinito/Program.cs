using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BarraProgresoInfinito
{
    /// <summary>
    /// Barra de progreso continua que FrmBarraProgreso lanza mientras dura una importación (que ocupa
    /// el hilo de RalmeTec). Muestra el título y el estado que RalmeTec escribe en EstadoBarra.txt
    /// ("total|actual|título|estado") hasta que RalmeTec la termina.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            string rutaEstado = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZalleDex", "EstadoBarra.txt");
            Form formulario = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(360, 50), TopMost = true };
            Label etiqueta = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            ProgressBar barra = new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom };
            Timer reloj = new Timer { Interval = 300, Enabled = true };

            formulario.Controls.Add(etiqueta);
            formulario.Controls.Add(barra);
            reloj.Tick += delegate
            {
                // Mono does not draw the Marquee style: the timer moves the bar along instead.
                barra.Value = (barra.Value + 10) % (barra.Maximum + 10);
                try
                {
                    string[] estado = File.ReadAllText(rutaEstado).Split('|');
                    formulario.Text = estado[2];
                    etiqueta.Text = estado[3] + " (" + estado[1] + "/" + estado[0] + ")";
                }
                catch { }
            };
            Application.Run(formulario);
        }
    }
}
