namespace ElbeDor.Lib.AksOkuTumKoyeBagliMahalleServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AksOkuTumKoyeBagliMahalleSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AksOkuTumKoyeBagliMahalleSorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MahalleSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class MahalleSonucu {
    }
}
