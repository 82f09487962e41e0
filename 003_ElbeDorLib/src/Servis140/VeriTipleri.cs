namespace ElbeDor.Lib.Servis140 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YetkiliIdareyeBagliMahalleVeSokakBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2015/07/01")]
    public partial class YetkiliIdareyeBagliMahalleVeSokakBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YetkiliIdareyeBagliMahalleVeSokakSorguKriteri", Namespace="http://kps.nvi.gov.tr/2015/07/01")]
    public partial class YetkiliIdareyeBagliMahalleVeSokakSorguKriteri {
    }
}
