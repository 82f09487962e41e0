namespace ElbeDor.Lib.Servis125 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YerlesimYerindeOturanlarYetkiliIdareBilgiSorguKriteri", Namespace="http://kps.nvi.gov.tr/2013/04/01")]
    public partial class YerlesimYerindeOturanlarYetkiliIdareBilgiSorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YerlesimYerindeOturanlarYetkiliIdareBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2013/04/01")]
    public partial class YerlesimYerindeOturanlarYetkiliIdareBilgisiSonucu {
    }
}
