namespace ElbeDor.Lib.Servis173 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCKKFotografBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class TCKKFotografBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCKKFotografSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class TCKKFotografSorguKriteri {
    }
}
