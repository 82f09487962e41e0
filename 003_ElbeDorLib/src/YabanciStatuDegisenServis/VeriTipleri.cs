namespace ElbeDor.Lib.YabanciStatuDegisenServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YabanciStatuDegisenListesiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class YabanciStatuDegisenListesiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YabanciStatuDegisenListesiSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class YabanciStatuDegisenListesiSorguKriteri {
    }
}
