namespace ElbeDor.Lib.EvlenmeBeyannameSorgulaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EvlenmeBeyannameBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class EvlenmeBeyannameBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EvlenmeBeyannameSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class EvlenmeBeyannameSorguKriteri {
    }
}
