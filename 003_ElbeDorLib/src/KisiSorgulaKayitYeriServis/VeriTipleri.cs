namespace ElbeDor.Lib.KisiSorgulaKayitYeriServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KayitYerindenKisiBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KayitYerindenKisiBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KayitYerindenKisiSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KayitYerindenKisiSorguKriteri {
    }
}
