using System.ServiceProcess;

namespace ActualizadorZalleDex
{
    static class Program
    {
        

        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        static void Main()
        {
            // One service per process; Run blocks until the service control manager stops it.
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new ServicioActualizador() 
			};
            ServiceBase.Run(ServicesToRun);
        }
    }
}
