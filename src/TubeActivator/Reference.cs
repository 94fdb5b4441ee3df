#pragma warning disable 1591

namespace uTubeGrabber.TubeActivator {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="TubeActivatorSoap", Namespace="http://tempuri.org/")]
    public partial class TubeActivator : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public TubeActivator() {
            this.Url = global::uTubeGrabber.Properties.Settings.Default.uTube_Grab_Manager_TubeActivator_TubeActivator;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActivateTubeGrabber", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActivationStatus ActivateTubeGrabber(string language, string licenceKey, string cpuId, string timeOut, string email, string operatingSystem) {
            object[] results = this.Invoke("ActivateTubeGrabber", new object[] {
                        language,
                        licenceKey,
                        cpuId,
                        timeOut,
                        email,
                        operatingSystem});
            return ((ActivationStatus)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ActivationStatus {
        
        /// <remarks/>
        public string _status;
        
        /// <remarks/>
        public string _activated;
        
        /// <remarks/>
        public string _duration;
        
        /// <remarks/>
        public string _msg;
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void ActivateTubeGrabberCompletedEventHandler(object sender, ActivateTubeGrabberCompletedEventArgs e);

}

#pragma warning restore 1591
