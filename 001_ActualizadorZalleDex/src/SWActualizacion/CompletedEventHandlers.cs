namespace ActualizadorZalleDex.SWActualizacion
{
    using System.Web;
    using System.Resources;
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Net.NetworkInformation;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void ObtenerXMLConfiguracionAplicacionCompletedEventHandler(object sender, ObtenerXMLConfiguracionAplicacionCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void DesregistrarEmisorCampanyasCompletedEventHandler(object sender, DesregistrarEmisorCampanyasCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void RegistrarEmisorCampanyasCompletedEventHandler(object sender, RegistrarEmisorCampanyasCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void ConsultarEstadoActualizacionesCompletedEventHandler(object sender, ConsultarEstadoActualizacionesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void VolcarResultadosContactosCompletedEventHandler(object sender, VolcarResultadosContactosCompletedEventArgs e);
}
