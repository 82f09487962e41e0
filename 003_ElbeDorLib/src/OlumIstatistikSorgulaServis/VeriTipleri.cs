namespace ElbeDor.Lib.OlumIstatistikSorgulaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OlumIstatistikSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class OlumIstatistikSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OlumIstatistikSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class OlumIstatistikSorguKriteri {
    }
}
