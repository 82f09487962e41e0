namespace ElbeDor.Lib.MaviKartCuzdanSorgulaSeriNoServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MaviKartBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class MaviKartBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MaviKartBilgisiSorgulaSeriNoSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class MaviKartBilgisiSorgulaSeriNoSorguKriteri {
    }
}
