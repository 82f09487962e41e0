namespace ElbeDor.Lib.Servis196 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MaviKartDegisenListesiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class MaviKartDegisenListesiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MaviKartDegisenListesiSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class MaviKartDegisenListesiSorguKriteri {
    }
}
