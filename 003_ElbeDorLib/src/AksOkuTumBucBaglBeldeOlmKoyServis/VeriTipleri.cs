namespace ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AksOkuTumBucBaglBeldeOlmKoySorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AksOkuTumBucBaglBeldeOlmKoySorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KoySonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KoySonucu {
    }
}
