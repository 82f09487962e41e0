namespace ElbeDor.Lib.AksOkuKurumServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KurumSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KurumSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KurumSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KurumSorguKriteri {
    }
}
