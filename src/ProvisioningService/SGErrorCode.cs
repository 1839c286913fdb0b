namespace StyleGuardDebug.ProvisioningService {
    using System;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    public enum SGErrorCode {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        BadUser,
        
        /// <remarks/>
        InvalidActivationCode,
        
        /// <remarks/>
        InactiveActivationCode,
        
        /// <remarks/>
        RenewalPastAllowedDate,
        
        /// <remarks/>
        InvalidCollection,
        
        /// <remarks/>
        CancelledActivationCode,
        
        /// <remarks/>
        ActivateCodeNotInCollection,
        
        /// <remarks/>
        TooManyActivations,
        
        /// <remarks/>
        InvalidBatchID,
        
        /// <remarks/>
        Fail,
    }
}
