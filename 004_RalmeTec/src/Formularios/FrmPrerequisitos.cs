using System;
using System.Windows.Forms;

namespace RalmeTec.Formularios
{
    /// <summary>
    /// Explica lo que hace falta para mandar una campaña cuando no hay adaptador Bluetooth
    /// </summary>
    public partial class FrmPrerequisitos : Form
    {
        public FrmPrerequisitos()
        {
            InitializeComponent();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
