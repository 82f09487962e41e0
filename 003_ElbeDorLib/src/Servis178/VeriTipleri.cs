namespace ElbeDor.Lib.Servis178 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BilesenNoIleAdresBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2015/07/01")]
    public partial class BilesenNoIleAdresBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BilesenNoSorgulaAdresSorguKriteri", Namespace="http://kps.nvi.gov.tr/2015/07/01")]
    public partial class BilesenNoSorgulaAdresSorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Parametre", Namespace="http://kps.nvi.gov.tr/2015/07/01")]
    public partial class Parametre {
    }
}
