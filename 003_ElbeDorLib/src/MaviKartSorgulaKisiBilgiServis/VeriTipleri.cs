namespace ElbeDor.Lib.MaviKartSorgulaKisiBilgiServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MaviKartSorgulaKisiBilgiSorguKriteri", Namespace="http://kps.nvi.gov.tr/2013/06/01")]
    public partial class MaviKartSorgulaKisiBilgiSorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MaviKartliKisiBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2013/06/01")]
    public partial class MaviKartliKisiBilgisiSonucu {
    }
}
