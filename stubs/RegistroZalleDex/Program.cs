// Stand-in for RegistroZalleDex.exe, the licence tool that registers a ZalleDex copy. The tool is
// not here, so it registers nothing: it always refuses, says so and ends with exit code 1, and the
// copy stays unlicensed (see stubs/License).
using System.Windows.Forms;

namespace RegistroZalleDex
{
    static class Program
    {
        static int Main()
        {
            MessageBox.Show("No se ha podido registrar ZalleDex: la herramienta de licencias no está disponible.\nEsta copia sigue sin registrar.",
                "Registro de ZalleDex", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 1;
        }
    }
}
