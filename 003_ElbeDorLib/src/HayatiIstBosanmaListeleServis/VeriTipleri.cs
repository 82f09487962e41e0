namespace ElbeDor.Lib.HayatiIstBosanmaListeleServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HayatiIstBosanmaListesiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class HayatiIstBosanmaListesiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HayatiIstBosanmaSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class HayatiIstBosanmaSorguKriteri {
    }
}
