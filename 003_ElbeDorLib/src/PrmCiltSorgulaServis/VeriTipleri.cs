namespace ElbeDor.Lib.PrmCiltSorgulaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CiltListeSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class CiltListeSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrmCiltSorgulaSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class PrmCiltSorgulaSorguKriteri {
    }
}
