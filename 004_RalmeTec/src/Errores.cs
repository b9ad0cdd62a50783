using System;
using System.Windows.Forms;

namespace RalmeTec
{
    public static class Errores
    {
        /// <summary>
        /// Muestra el mensaje de la excepción en una ventana de error con el título dado. Desde
        /// otro hilo la ventana se muestra en el hilo del primer formulario abierto, sin esperarla.
        /// </summary>
        public static void MostrarMensajeError(Exception ex, string titulo)
        {
            Form principal = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (principal != null && principal.InvokeRequired)
                principal.BeginInvoke(new Action<Exception, string>(MostrarMensajeError), ex, titulo);
            else
                MessageBox.Show(ex.Message, titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
