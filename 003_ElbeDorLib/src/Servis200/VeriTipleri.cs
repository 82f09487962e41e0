namespace ElbeDor.Lib.Servis200 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiTarihceliAdresBilgileriSonucu", Namespace="http://kps.nvi.gov.tr/2015/07/01")]
    public partial class KisiTarihceliAdresBilgileriSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCKimlikNoileTarihceliAdresSorguKriteri", Namespace="http://kps.nvi.gov.tr/2015/07/01")]
    public partial class TCKimlikNoileTarihceliAdresSorguKriteri {
    }
}
