namespace ElbeDor.Lib.BosanmaIstatistikSorgulaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BosanmaIstatistikSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BosanmaIstatistikSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BosanmaIstatistikSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BosanmaIstatistikSorguKriteri {
    }
}
