namespace ElbeDor.Lib.YbKisiSorgulaYbKimlikNoServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YbKimlikNoIleYbKisiBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class YbKimlikNoIleYbKisiBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YbKisiSorgulaYbKimlikNoSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class YbKisiSorgulaYbKimlikNoSorguKriteri {
    }
}
