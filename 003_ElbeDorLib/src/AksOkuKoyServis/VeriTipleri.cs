namespace ElbeDor.Lib.AksOkuKoyServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KoySonucu", Namespace="http://kps.nvi.gov.tr/2015/07/01")]
    public partial class KoySonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KoySorguKriteri", Namespace="http://kps.nvi.gov.tr/2015/07/01")]
    public partial class KoySorguKriteri {
    }
}
