namespace ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AksOkuTumBucagaBagliKoySorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AksOkuTumBucagaBagliKoySorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KoySonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KoySonucu {
    }
}
