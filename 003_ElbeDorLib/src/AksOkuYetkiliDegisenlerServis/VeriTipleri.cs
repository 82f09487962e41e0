namespace ElbeDor.Lib.AksOkuYetkiliDegisenlerServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AksOkuYetkiliDegisenlerSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AksOkuYetkiliDegisenlerSorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AksYetkiliDegisimListesiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AksYetkiliDegisimListesiSonucu {
    }
}
