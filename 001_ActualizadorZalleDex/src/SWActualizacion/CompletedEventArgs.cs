/*
 * Four event-argument classes carry the outcome of asynchronous calls, one class per call. Each
 * keeps the raw results array given to its internal constructor, which means only code in this
 * assembly creates them. Each exposes element 0 as Result, cast to string or bool. Reading Result
 * first checks for an error or a cancellation, so the value is only returned when the call
 * succeeded.
 */
namespace ActualizadorZalleDex.SWActualizacion {
    
    
    public class ObtenerXMLConfiguracionAplicacionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The results as received from the call; only element 0 is ever read.
        /// </summary>
        private object[] results;
        
        internal ObtenerXMLConfiguracionAplicacionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                // If Error is set, this throws a TargetInvocationException wrapping it; if the
                // call was cancelled, it throws an InvalidOperationException. Either way the cast
                // below is never reached.
                this.RaiseExceptionIfNecessary();
                // A null element gives a null string. An element of another type throws
                // InvalidCastException.
                return ((string)(this.results[0]));
            }
        }
    }
    
    public class RegistrarEmisorCampanyasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RegistrarEmisorCampanyasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public class DesregistrarEmisorCampanyasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DesregistrarEmisorCampanyasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing to bool throws if element 0 is null or not a bool, so a successful call
                // must always put a bool there.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    public class VolcarResultadosContactosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal VolcarResultadosContactosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
