namespace ElbeDor.Lib.HayatiIstOlumListeleServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HayatiIstOlumListesiSonucu", Namespace="http://kps.nvi.gov.tr/2016/10/01")]
    public partial class HayatiIstOlumListesiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HayatiIstOlumSorguKriteri", Namespace="http://kps.nvi.gov.tr/2016/10/01")]
    public partial class HayatiIstOlumSorguKriteri {
    }
}
