namespace ElbeDor.Lib.Servis180 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCKKAktifBasvuruBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class TCKKAktifBasvuruBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCKKAktifBasvuruSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class TCKKAktifBasvuruSorguKriteri {
    }
}
