namespace ElbeDor.Lib.AksOkuIlceServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlceSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlceSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlceSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlceSorguKriteri {
    }
}
