namespace ElbeDor.Lib.HayatiIstDogumListeleServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HayatiIstDogumListesiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class HayatiIstDogumListesiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HayatiIstDogumSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class HayatiIstDogumSorguKriteri {
    }
}
