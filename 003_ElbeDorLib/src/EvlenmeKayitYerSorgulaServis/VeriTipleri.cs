namespace ElbeDor.Lib.EvlenmeKayitYerSorgulaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EvlenmeKayitYerSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class EvlenmeKayitYerSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EvlenmeKayitYerSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class EvlenmeKayitYerSorguKriteri {
    }
}
