namespace ElbeDor.Lib.PrmCiltKodundanCiltAdiServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CiltSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class CiltSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrmCiltSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class PrmCiltSorguKriteri {
    }
}
