namespace ElbeDor.Lib.OlayDetayBosanmaIptaliSorgulamaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OlayDetayBosanmaIptalBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class OlayDetayBosanmaIptalBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OlayDetayBosanmaIptalSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class OlayDetayBosanmaIptalSorguKriteri {
    }
}
