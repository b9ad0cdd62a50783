#pragma warning disable 1591

namespace RalmeTec.SWZalleDexNoReg {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="usosNoRegistradosZalleDexSoap", Namespace="http://zalledex.taldefen.org/")]
    public class usosNoRegistradosZalleDex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback ObtenerIdNuevoEmisorOperationCompleted;
        private System.Threading.SendOrPostCallback RegistrarUsoZalleDexNoRegistradoOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public usosNoRegistradosZalleDex() {
            this.Url = global::RalmeTec.Properties.Settings.Default.RalmeTec_SWZalleDexNoReg_usosNoRegistradosZalleDex;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event ObtenerIdNuevoEmisorCompletedEventHandler ObtenerIdNuevoEmisorCompleted;
        
        /// <remarks/>
        public event RegistrarUsoZalleDexNoRegistradoCompletedEventHandler RegistrarUsoZalleDexNoRegistradoCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zalledex.taldefen.org/ObtenerIdNuevoEmisor", RequestNamespace="http://zalledex.taldefen.org/", ResponseNamespace="http://zalledex.taldefen.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ObtenerIdNuevoEmisor() {
            object[] results = this.Invoke("ObtenerIdNuevoEmisor", new object[0]);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ObtenerIdNuevoEmisorAsync() {
            this.ObtenerIdNuevoEmisorAsync(null);
        }
        
        /// <remarks/>
        public void ObtenerIdNuevoEmisorAsync(object userState) {
            if ((this.ObtenerIdNuevoEmisorOperationCompleted == null)) {
                this.ObtenerIdNuevoEmisorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerIdNuevoEmisorOperationCompleted);
            }
            this.InvokeAsync("ObtenerIdNuevoEmisor", new object[0], this.ObtenerIdNuevoEmisorOperationCompleted, userState);
        }
        
        private void OnObtenerIdNuevoEmisorOperationCompleted(object arg) {
            if ((this.ObtenerIdNuevoEmisorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerIdNuevoEmisorCompleted(this, new ObtenerIdNuevoEmisorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zalledex.taldefen.org/RegistrarUsoZalleDexNoRegistrado", RequestNamespace="http://zalledex.taldefen.org/", ResponseNamespace="http://zalledex.taldefen.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RegistrarUsoZalleDexNoRegistrado(int idEmisor, bool esInicio) {
            object[] results = this.Invoke("RegistrarUsoZalleDexNoRegistrado", new object[] {
                        idEmisor,
                        esInicio});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RegistrarUsoZalleDexNoRegistradoAsync(int idEmisor, bool esInicio) {
            this.RegistrarUsoZalleDexNoRegistradoAsync(idEmisor, esInicio, null);
        }
        
        /// <remarks/>
        public void RegistrarUsoZalleDexNoRegistradoAsync(int idEmisor, bool esInicio, object userState) {
            if ((this.RegistrarUsoZalleDexNoRegistradoOperationCompleted == null)) {
                this.RegistrarUsoZalleDexNoRegistradoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegistrarUsoZalleDexNoRegistradoOperationCompleted);
            }
            this.InvokeAsync("RegistrarUsoZalleDexNoRegistrado", new object[] {
                        idEmisor,
                        esInicio}, this.RegistrarUsoZalleDexNoRegistradoOperationCompleted, userState);
        }
        
        private void OnRegistrarUsoZalleDexNoRegistradoOperationCompleted(object arg) {
            if ((this.RegistrarUsoZalleDexNoRegistradoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegistrarUsoZalleDexNoRegistradoCompleted(this, new RegistrarUsoZalleDexNoRegistradoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    public delegate void ObtenerIdNuevoEmisorCompletedEventHandler(object sender, ObtenerIdNuevoEmisorCompletedEventArgs e);

    /// <remarks/>
    public delegate void RegistrarUsoZalleDexNoRegistradoCompletedEventHandler(object sender, RegistrarUsoZalleDexNoRegistradoCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ObtenerIdNuevoEmisorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ObtenerIdNuevoEmisorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RegistrarUsoZalleDexNoRegistradoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RegistrarUsoZalleDexNoRegistradoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
