namespace ElbeDor.Lib.OlayDetayDogumSorgulamaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OlayDetayDogumBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class OlayDetayDogumBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OlayDetayDogumSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class OlayDetayDogumSorguKriteri {
    }
}
