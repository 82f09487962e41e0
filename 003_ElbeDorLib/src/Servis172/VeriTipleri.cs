namespace ElbeDor.Lib.Servis172 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCKKBasvuruDetaySonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class TCKKBasvuruDetaySonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCKKBasvuruDetaySorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class TCKKBasvuruDetaySorguKriteri {
    }
}
