namespace ElbeDor.Lib.IlceNufusMudurluguAdres {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlceNufusMudurluguSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlceNufusMudurluguSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlceNufusMudurluguSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlceNufusMudurluguSorguKriteri {
    }
}
