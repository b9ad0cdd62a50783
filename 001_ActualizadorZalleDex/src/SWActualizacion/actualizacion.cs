namespace ActualizadorZalleDex.SWActualizacion {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using RalmeTec.SWZalleDexRed;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="actualizacionSoap", Namespace="http://zalledex.taldefen.org/")]
    public class actualizacion : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback RegistrarEmisorCampanyasOperationCompleted;
        
        private System.Threading.SendOrPostCallback DesregistrarEmisorCampanyasOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarEstadoActualizacionesOperationCompleted;
        
        private System.Threading.SendOrPostCallback VolcarResultadosContactosOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerXMLConfiguracionAplicacionOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public actualizacion() {
            this.Url = global::ActualizadorZalleDex.Properties.Settings.Default.ActualizadorZalleDex_SWActualizacion_actualizacion;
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
        public event RegistrarEmisorCampanyasCompletedEventHandler RegistrarEmisorCampanyasCompleted;
        
        /// <remarks/>
        public event DesregistrarEmisorCampanyasCompletedEventHandler DesregistrarEmisorCampanyasCompleted;
        
        /// <remarks/>
        public event ConsultarEstadoActualizacionesCompletedEventHandler ConsultarEstadoActualizacionesCompleted;
        
        /// <remarks/>
        public event VolcarResultadosContactosCompletedEventHandler VolcarResultadosContactosCompleted;
        
        /// <remarks/>
        public event ObtenerXMLConfiguracionAplicacionCompletedEventHandler ObtenerXMLConfiguracionAplicacionCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zalledex.taldefen.org/RegistrarEmisorCampanyas", RequestNamespace="http://zalledex.taldefen.org/", ResponseNamespace="http://zalledex.taldefen.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RegistrarEmisorCampanyas(string usuarioRegZalleDex, string passwordRegZalleDex, string descripcion) {
            object[] results = this.Invoke("RegistrarEmisorCampanyas", new object[] {
                        usuarioRegZalleDex,
                        passwordRegZalleDex,
                        descripcion});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void RegistrarEmisorCampanyasAsync(string usuarioRegZalleDex, string passwordRegZalleDex, string descripcion) {
            this.RegistrarEmisorCampanyasAsync(usuarioRegZalleDex, passwordRegZalleDex, descripcion, null);
        }
        
        /// <remarks/>
        public void RegistrarEmisorCampanyasAsync(string usuarioRegZalleDex, string passwordRegZalleDex, string descripcion, object userState) {
            if ((this.RegistrarEmisorCampanyasOperationCompleted == null)) {
                this.RegistrarEmisorCampanyasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegistrarEmisorCampanyasOperationCompleted);
            }
            this.InvokeAsync("RegistrarEmisorCampanyas", new object[] {
                        usuarioRegZalleDex,
                        passwordRegZalleDex,
                        descripcion}, this.RegistrarEmisorCampanyasOperationCompleted, userState);
        }
        
        private void OnRegistrarEmisorCampanyasOperationCompleted(object arg) {
            if ((this.RegistrarEmisorCampanyasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegistrarEmisorCampanyasCompleted(this, new RegistrarEmisorCampanyasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zalledex.taldefen.org/DesregistrarEmisorCampanyas", RequestNamespace="http://zalledex.taldefen.org/", ResponseNamespace="http://zalledex.taldefen.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DesregistrarEmisorCampanyas(string usuarioRegZalleDex, string passwordRegZalleDex, string guid) {
            object[] results = this.Invoke("DesregistrarEmisorCampanyas", new object[] {
                        usuarioRegZalleDex,
                        passwordRegZalleDex,
                        guid});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DesregistrarEmisorCampanyasAsync(string usuarioRegZalleDex, string passwordRegZalleDex, string guid) {
            this.DesregistrarEmisorCampanyasAsync(usuarioRegZalleDex, passwordRegZalleDex, guid, null);
        }
        
        /// <remarks/>
        public void DesregistrarEmisorCampanyasAsync(string usuarioRegZalleDex, string passwordRegZalleDex, string guid, object userState) {
            if ((this.DesregistrarEmisorCampanyasOperationCompleted == null)) {
                this.DesregistrarEmisorCampanyasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDesregistrarEmisorCampanyasOperationCompleted);
            }
            this.InvokeAsync("DesregistrarEmisorCampanyas", new object[] {
                        usuarioRegZalleDex,
                        passwordRegZalleDex,
                        guid}, this.DesregistrarEmisorCampanyasOperationCompleted, userState);
        }
        
        private void OnDesregistrarEmisorCampanyasOperationCompleted(object arg) {
            if ((this.DesregistrarEmisorCampanyasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DesregistrarEmisorCampanyasCompleted(this, new DesregistrarEmisorCampanyasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zalledex.taldefen.org/ConsultarEstadoActualizaciones", RequestNamespace="http://zalledex.taldefen.org/", ResponseNamespace="http://zalledex.taldefen.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DsActualizacionZalleDex ConsultarEstadoActualizaciones(string usuarioRegZalleDex, string passwordRegZalleDex, string guid) {
            object[] results = this.Invoke("ConsultarEstadoActualizaciones", new object[] {
                        usuarioRegZalleDex,
                        passwordRegZalleDex,
                        guid});
            return ((DsActualizacionZalleDex)(results[0]));
        }
        
        /// <remarks/>
        public void ConsultarEstadoActualizacionesAsync(string usuarioRegZalleDex, string passwordRegZalleDex, string guid) {
            this.ConsultarEstadoActualizacionesAsync(usuarioRegZalleDex, passwordRegZalleDex, guid, null);
        }
        
        /// <remarks/>
        public void ConsultarEstadoActualizacionesAsync(string usuarioRegZalleDex, string passwordRegZalleDex, string guid, object userState) {
            if ((this.ConsultarEstadoActualizacionesOperationCompleted == null)) {
                this.ConsultarEstadoActualizacionesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultarEstadoActualizacionesOperationCompleted);
            }
            this.InvokeAsync("ConsultarEstadoActualizaciones", new object[] {
                        usuarioRegZalleDex,
                        passwordRegZalleDex,
                        guid}, this.ConsultarEstadoActualizacionesOperationCompleted, userState);
        }
        
        private void OnConsultarEstadoActualizacionesOperationCompleted(object arg) {
            if ((this.ConsultarEstadoActualizacionesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultarEstadoActualizacionesCompleted(this, new ConsultarEstadoActualizacionesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zalledex.taldefen.org/VolcarResultadosContactos", RequestNamespace="http://zalledex.taldefen.org/", ResponseNamespace="http://zalledex.taldefen.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool VolcarResultadosContactos(string usuarioRegZalleDex, string passwordRegZalleDex, DsEnviarContactos dsContactos, string guid) {
            object[] results = this.Invoke("VolcarResultadosContactos", new object[] {
                        usuarioRegZalleDex,
                        passwordRegZalleDex,
                        dsContactos,
                        guid});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void VolcarResultadosContactosAsync(string usuarioRegZalleDex, string passwordRegZalleDex, DsEnviarContactos dsContactos, string guid) {
            this.VolcarResultadosContactosAsync(usuarioRegZalleDex, passwordRegZalleDex, dsContactos, guid, null);
        }
        
        /// <remarks/>
        public void VolcarResultadosContactosAsync(string usuarioRegZalleDex, string passwordRegZalleDex, DsEnviarContactos dsContactos, string guid, object userState) {
            if ((this.VolcarResultadosContactosOperationCompleted == null)) {
                this.VolcarResultadosContactosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVolcarResultadosContactosOperationCompleted);
            }
            this.InvokeAsync("VolcarResultadosContactos", new object[] {
                        usuarioRegZalleDex,
                        passwordRegZalleDex,
                        dsContactos,
                        guid}, this.VolcarResultadosContactosOperationCompleted, userState);
        }
        
        private void OnVolcarResultadosContactosOperationCompleted(object arg) {
            if ((this.VolcarResultadosContactosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VolcarResultadosContactosCompleted(this, new VolcarResultadosContactosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://zalledex.taldefen.org/ObtenerXMLConfiguracionAplicacion", RequestNamespace="http://zalledex.taldefen.org/", ResponseNamespace="http://zalledex.taldefen.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ObtenerXMLConfiguracionAplicacion() {
            object[] results = this.Invoke("ObtenerXMLConfiguracionAplicacion", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ObtenerXMLConfiguracionAplicacionAsync() {
            this.ObtenerXMLConfiguracionAplicacionAsync(null);
        }
        
        /// <remarks/>
        public void ObtenerXMLConfiguracionAplicacionAsync(object userState) {
            if ((this.ObtenerXMLConfiguracionAplicacionOperationCompleted == null)) {
                this.ObtenerXMLConfiguracionAplicacionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerXMLConfiguracionAplicacionOperationCompleted);
            }
            this.InvokeAsync("ObtenerXMLConfiguracionAplicacion", new object[0], this.ObtenerXMLConfiguracionAplicacionOperationCompleted, userState);
        }
        
        private void OnObtenerXMLConfiguracionAplicacionOperationCompleted(object arg) {
            if ((this.ObtenerXMLConfiguracionAplicacionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerXMLConfiguracionAplicacionCompleted(this, new ObtenerXMLConfiguracionAplicacionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
}
