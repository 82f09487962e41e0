namespace ElbeDor.Lib.NkoMaviKartSorgulaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NkoMaviKartSonucu", Namespace="http://kps.nvi.gov.tr/2020/06/01")]
    public partial class NkoMaviKartSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NkoMaviKartSorguKriteri", Namespace="http://kps.nvi.gov.tr/2020/06/01")]
    public partial class NkoMaviKartSorguKriteri {
    }
}
