namespace ElbeDor.Lib.Servis123 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YerlesimYerindeOturanlarBilgiSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class YerlesimYerindeOturanlarBilgiSorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YerlesimYerindeOturanlarBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class YerlesimYerindeOturanlarBilgisiSonucu {
    }
}
