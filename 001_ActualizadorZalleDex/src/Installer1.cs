/*
 * Lets installation tools register this program as a Windows service. The constructor builds a
 * process installer that runs the service under the LocalSystem account and a service installer
 * that starts it automatically, then adds both to Installers.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace ActualizadorZalleDex
{
    [RunInstaller(true)]
    public partial class Installer1 : Installer
    {
        public Installer1()
        {
            InitializeComponent();
            ServiceProcessInstaller spi = new ServiceProcessInstaller();
            ServiceInstaller si = new ServiceInstaller( );
            
            spi.Account = ServiceAccount.LocalSystem;
            si.StartType = ServiceStartMode.Automatic;
            // This is the same name the service sets for itself in its InitializeComponent.
            si.ServiceName = "ActualizadorZalleDex";
            si.Description = "Servicio para mantener actualizados los archivos que forman parte de ZalleDex";
            this.Installers.Add(si);
            this.Installers.Add(spi);
            
        }
    }
}
