namespace ElbeDor.Lib.AksOkuTumIlceyeBagliMahalleServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AksOkuTumIlceyeBagliMahalleSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AksOkuTumIlceyeBagliMahalleSorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MahalleSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class MahalleSonucu {
    }
}
