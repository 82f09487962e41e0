namespace ElbeDor.Lib.AksOkuIlServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlSorguKriteri {
    }
}
