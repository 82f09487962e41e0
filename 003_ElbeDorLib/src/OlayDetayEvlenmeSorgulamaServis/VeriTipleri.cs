namespace ElbeDor.Lib.OlayDetayEvlenmeSorgulamaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OlayDetayEvlenmeBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class OlayDetayEvlenmeBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OlayDetayEvlenmeSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class OlayDetayEvlenmeSorguKriteri {
    }
}
