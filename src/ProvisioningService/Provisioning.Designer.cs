#pragma warning disable 1591

namespace StyleGuardDebug.ProvisioningService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetUpdateMessagesCompletedEventHandler(object sender, GetUpdateMessagesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetLatestCollectionFileCompletedEventHandler(object sender, GetLatestCollectionFileCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetActiveCollectionsCompletedEventHandler(object sender, GetActiveCollectionsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void ActivateCollectionCompletedEventHandler(object sender, ActivateCollectionCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ProvisioningSoap", Namespace="http://tempuri.org/")]
    public partial class Provisioning : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Provisioning() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["ProvisioningUrl"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "https://activation-server.example/Provisioning.asmx";
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUpdateMessages", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SGErrorCode GetUpdateMessages(SGIdentity identity, SGActivationCodeStatus[] codes, string version) {
            object[] results = this.Invoke("GetUpdateMessages", new object[] {
                        identity,
                        codes,
                        version});
            return ((SGErrorCode)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SGIdentity {
        
        /// <remarks/>
        public string UserID;
        
        /// <remarks/>
        public string Password;
        
        /// <remarks/>
        public string APIKey;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SGActivationCodeStatus {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public partial class GetUpdateMessagesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetUpdateMessagesCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public partial class GetLatestCollectionFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetLatestCollectionFileCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public partial class GetActiveCollectionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetActiveCollectionsCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public partial class ActivateCollectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal ActivateCollectionCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}

#pragma warning restore 1591
