namespace ElbeDor.Lib.DisTemsilcilikOkuServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DisTemsilcilikSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class DisTemsilcilikSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DisTemsilcilikSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class DisTemsilcilikSorguKriteri {
    }
}
