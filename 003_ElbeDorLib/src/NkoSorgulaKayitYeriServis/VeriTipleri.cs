namespace ElbeDor.Lib.NkoSorgulaKayitYeriServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NkoKayitYeriSorguKriteri", Namespace="http://kps.nvi.gov.tr/2020/04/01")]
    public partial class NkoKayitYeriSorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NkoSonucu", Namespace="http://kps.nvi.gov.tr/2020/04/01")]
    public partial class NkoSonucu {
    }
}
