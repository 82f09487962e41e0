namespace ElbeDor.Lib.CuzdanSorgulaSeriNoServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CuzdanBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2016/06/01")]
    public partial class CuzdanBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CuzdanSorgulaSeriNoSorguKriteri", Namespace="http://kps.nvi.gov.tr/2016/06/01")]
    public partial class CuzdanSorgulaSeriNoSorguKriteri {
    }
}
