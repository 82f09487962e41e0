namespace ElbeDor.Lib.YbKisiSorgulaKisiBilgiServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiBilgisiIleYbKisiBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KisiBilgisiIleYbKisiBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiBilgisiIleYbKisiSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KisiBilgisiIleYbKisiSorguKriteri {
    }
}
