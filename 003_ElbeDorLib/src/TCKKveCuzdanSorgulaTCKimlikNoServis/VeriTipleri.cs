namespace ElbeDor.Lib.TCKKveCuzdanSorgulaTCKimlikNoServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCKKveCuzdanBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2013/12/01")]
    public partial class TCKKveCuzdanBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCKKveCuzdanSorgulaTCKimlikNoSorguKriteri", Namespace="http://kps.nvi.gov.tr/2013/12/01")]
    public partial class TCKKveCuzdanSorgulaTCKimlikNoSorguKriteri {
    }
}
