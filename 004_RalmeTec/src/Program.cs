using System;
using System.Windows.Forms;
using RalmeTec.Formularios;
using Microsoft.Win32;
using RalmeTec;

namespace RalmeTec
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {

            // Both calls must come before any window is created; SetCompatibleTextRenderingDefault
            // throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Every startup failure, including the already-running check below, ends in an error
            // box instead of an unhandled crash.
            try
            {


                //Comprobar que no esté en ejecución ya el programa.
                if (Utilidades.ProcesoEnEjecucion("RalmeTec.exe",2))
                    throw new Exception("ZalleDex ya está ejecutándose.\nEncontrará el icono junto al reloj de su ordenador");

                bool funcionaAut;
                funcionaAut = ZalleDexFuncionaAutonomo();

                if(funcionaAut)
                    Application.Run(new FrmPrincipal());
                else
                    Application.Run(new FrmPrincipal(FrmPrincipal.EFuncionamientoZalleDex.EnRed));
            }
            catch (Exception Ex)
            {
                Errores.MostrarMensajeError(Ex, "Error de aplicación");
            }
        }
        /// <summary>
        /// Returns false only when HKCU\Software\TaldeFen\TipoInstalacionZalleDex reads as the
        /// integer 2. A missing key, a missing value, a non-numeric value or any other number means
        /// standalone.
        /// </summary>
        public static bool ZalleDexFuncionaAutonomo()
        {
            RegistryKey RegUsuario = null;
            object valor;
            int tipoInstalacion;
            bool resZalleDexFuncionaAutonomo = true;

            //Abro la rama de registro donde almaceno información (Si ya la habia grabado solo recuperaré, si no devolverá null)
            RegUsuario = Registry.CurrentUser.OpenSubKey("Software\\TaldeFen");
            //Leo el tipo de instalacion que se ha efectuado
            if (RegUsuario != null)
            {
                valor = RegUsuario.GetValue("TipoInstalacionZalleDex");
                RegUsuario.Close();
                // ToString lets both a DWORD 2 and a string "2" count.
                if (valor != null && int.TryParse(valor.ToString(), out tipoInstalacion))
                {
                    if (tipoInstalacion == 2) //Si es una instalación base datos, ZalleDex no funciona autónomo
                        resZalleDexFuncionaAutonomo = false;
                    else
                        resZalleDexFuncionaAutonomo = true;
                }
                
                else
                    resZalleDexFuncionaAutonomo = true;                
            }
            else //Si no tenemos informacion del tipo de instalación grabada, prevalece el que ZalleDex funcione autónomo
            {
                resZalleDexFuncionaAutonomo = true;
            }

            return resZalleDexFuncionaAutonomo;
        }
    }
}
