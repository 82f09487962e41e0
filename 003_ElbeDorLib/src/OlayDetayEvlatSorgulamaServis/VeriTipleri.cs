namespace ElbeDor.Lib.OlayDetayEvlatSorgulamaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiKayitYeriBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KisiKayitYeriBilgisi {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OlayDetayEvlatBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class OlayDetayEvlatBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OlayDetayEvlatMahkemeBilgisi", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class OlayDetayEvlatMahkemeBilgisi {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OlayDetayEvlatSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class OlayDetayEvlatSorguKriteri {
    }
}
