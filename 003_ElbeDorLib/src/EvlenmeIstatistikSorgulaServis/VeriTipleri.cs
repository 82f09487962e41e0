namespace ElbeDor.Lib.EvlenmeIstatistikSorgulaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EvlenmeIstatistikSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class EvlenmeIstatistikSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EvlenmeIstatistikSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class EvlenmeIstatistikSorguKriteri {
    }
}
