namespace SystemLog.WSvallaLin {
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="WSVallalinSoap", Namespace="http://203.0.113.237:8080/WSVallalin/WSVallalin")]
public partial class WSVallalin : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <remarks/>
    public WSVallalin() {
        this.Url = "http://192.168.1.15:8080/WSvallaLin/WSvallaLin.asmx";
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://203.0.113.237:8080/WSVallalin/WSVallalin/getCredits", RequestNamespace="http://203.0.113.237:8080/WSVallalin/WSVallalin", ResponseNamespace="http://203.0.113.237:8080/WSVallalin/WSVallalin", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string getCredits(string user, string password) {
        object[] results = this.Invoke("getCredits", new object[] {
                    user,
                    password});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BegingetCredits(string user, string password, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("getCredits", new object[] {
                    user,
                    password}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndgetCredits(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://203.0.113.237:8080/WSVallalin/WSVallalin/sendDelayedSMS", RequestNamespace="http://203.0.113.237:8080/WSVallalin/WSVallalin", ResponseNamespace="http://203.0.113.237:8080/WSVallalin/WSVallalin", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string sendDelayedSMS(string user, string password, string telefonos, string mensaje, string fechaEnvio) {
        object[] results = this.Invoke("sendDelayedSMS", new object[] {
                    user,
                    password,
                    telefonos,
                    mensaje,
                    fechaEnvio});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginsendDelayedSMS(string user, string password, string telefonos, string mensaje, string fechaEnvio, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("sendDelayedSMS", new object[] {
                    user,
                    password,
                    telefonos,
                    mensaje,
                    fechaEnvio}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndsendDelayedSMS(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://203.0.113.237:8080/WSVallalin/WSVallalin/sendSMS", RequestNamespace="http://203.0.113.237:8080/WSVallalin/WSVallalin", ResponseNamespace="http://203.0.113.237:8080/WSVallalin/WSVallalin", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string sendSMS(string user, string password, string telefonos, string mensaje) {
        object[] results = this.Invoke("sendSMS", new object[] {
                    user,
                    password,
                    telefonos,
                    mensaje});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginsendSMS(string user, string password, string telefonos, string mensaje, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("sendSMS", new object[] {
                    user,
                    password,
                    telefonos,
                    mensaje}, callback, asyncState);
    }
    
    /// <remarks/>
    public string EndsendSMS(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://203.0.113.237:8080/WSVallalin/WSVallalin/sendSMSByBlueTooth", RequestNamespace="http://203.0.113.237:8080/WSVallalin/WSVallalin", ResponseNamespace="http://203.0.113.237:8080/WSVallalin/WSVallalin", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int sendSMSByBlueTooth(string numtelefono, string body, string login, string password) {
        object[] results = this.Invoke("sendSMSByBlueTooth", new object[] {
                    numtelefono,
                    body,
                    login,
                    password});
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginsendSMSByBlueTooth(string numtelefono, string body, string login, string password, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("sendSMSByBlueTooth", new object[] {
                    numtelefono,
                    body,
                    login,
                    password}, callback, asyncState);
    }
    
    /// <remarks/>
    public int EndsendSMSByBlueTooth(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://203.0.113.237:8080/WSVallalin/WSVallalin/sendSMSByOperator", RequestNamespace="http://203.0.113.237:8080/WSVallalin/WSVallalin", ResponseNamespace="http://203.0.113.237:8080/WSVallalin/WSVallalin", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int sendSMSByOperator(string numtelefono, string body, string @operator, string login, string password) {
        object[] results = this.Invoke("sendSMSByOperator", new object[] {
                    numtelefono,
                    body,
                    @operator,
                    login,
                    password});
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginsendSMSByOperator(string numtelefono, string body, string @operator, string login, string password, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("sendSMSByOperator", new object[] {
                    numtelefono,
                    body,
                    @operator,
                    login,
                    password}, callback, asyncState);
    }
    
    /// <remarks/>
    public int EndsendSMSByOperator(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((int)(results[0]));
    }
}
}
