namespace ElbeDor.Lib.OlayDetayEvlilikBitimSorgulamaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OlayDetayEvlilikBitimBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class OlayDetayEvlilikBitimBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OlayDetayEvlilikBitimSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class OlayDetayEvlilikBitimSorguKriteri {
    }
}
