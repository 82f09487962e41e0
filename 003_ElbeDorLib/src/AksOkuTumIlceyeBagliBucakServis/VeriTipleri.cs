namespace ElbeDor.Lib.AksOkuTumIlceyeBagliBucakServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AksOkuTumIlceyeBagliBucakSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AksOkuTumIlceyeBagliBucakSorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BucakSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BucakSonucu {
    }
}
