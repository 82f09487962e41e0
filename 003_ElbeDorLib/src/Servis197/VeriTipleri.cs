namespace ElbeDor.Lib.Servis197 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YabanciDegisenListesiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class YabanciDegisenListesiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YabanciDegisenListesiSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class YabanciDegisenListesiSorguKriteri {
    }
}
