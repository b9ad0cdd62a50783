/*
 * Windows service shell: OnStart runs HiloComprobador.Comprobar on a new thread, and OnStop aborts
 * that thread.
 */
using System.ServiceProcess;
using SystemLog;
using System.Threading;

namespace ActualizadorZalleDex
{
    public partial class ServicioActualizador : ServiceBase
    {
        private HiloComprobador comprobador;
        private Thread hilo;
        public ServicioActualizador()
        {
            InitializeComponent();
            this.CanStop = true;
        }

        protected override void OnStart(string[] args)
        {
            
            this.comprobador = new HiloComprobador();
            this.hilo = new Thread(comprobador.Comprobar);
            this.hilo.Start();
        }

        protected override void OnStop()
        {
            // OnStop needs OnStart to have run first, since hilo is null until then. Abort raises
            // ThreadAbortException in the worker, and the XML loader rethrows it.
            this.hilo.Abort();
            this.hilo = null;
        }
    }
}
