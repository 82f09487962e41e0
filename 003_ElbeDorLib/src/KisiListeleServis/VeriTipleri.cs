namespace ElbeDor.Lib.KisiListeleServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiListeleSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KisiListeleSorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiListesiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KisiListesiSonucu {
    }
}
