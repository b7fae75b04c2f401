#pragma warning disable 1591

namespace Cylerio.Support.CylerioWeb {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://support.example/webservices/")]
    public enum ActivateResult {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        TooMany,
        
        /// <remarks/>
        SerialNotFound,
    }
}

#pragma warning restore 1591
