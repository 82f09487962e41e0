namespace ElbeDor.Lib.KisiSorgulaKisiBilgiServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiBilgilerindenKisiBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KisiBilgilerindenKisiBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiSorgulaKisiBilgiSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KisiSorgulaKisiBilgiSorguKriteri {
    }
}
