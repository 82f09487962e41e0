namespace ElbeDor.Lib.HayatiIstEvlenmeListeleServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HayatiIstEvlenmeListesiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class HayatiIstEvlenmeListesiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HayatiIstEvlenmeSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class HayatiIstEvlenmeSorguKriteri {
    }
}
