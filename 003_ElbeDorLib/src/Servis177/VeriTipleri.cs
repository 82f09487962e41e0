namespace ElbeDor.Lib.Servis177 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ParametreBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class ParametreBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ParametreSorgulamaSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class ParametreSorgulamaSorguKriteri {
    }
}
