namespace ElbeDor.Lib.AksOkuMahalleServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MahalleSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class MahalleSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MahalleSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class MahalleSorguKriteri {
    }
}
