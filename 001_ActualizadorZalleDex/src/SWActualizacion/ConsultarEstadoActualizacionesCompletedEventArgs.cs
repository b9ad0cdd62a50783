#pragma warning disable 1591

namespace ActualizadorZalleDex.SWActualizacion {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using RalmeTec.SWZalleDexRed;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarEstadoActualizacionesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultarEstadoActualizacionesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public DsActualizacionZalleDex Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DsActualizacionZalleDex)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
