namespace ElbeDor.Lib.AksOkuOsbServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OsbSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class OsbSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OsbSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class OsbSorguKriteri {
    }
}
