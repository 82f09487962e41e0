namespace ElbeDor.Lib.EvlenmeBildirimFormuSorgulaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EvlenmeBildirimFormSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class EvlenmeBildirimFormSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EvlenmeBildirimSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class EvlenmeBildirimSorguKriteri {
    }
}
