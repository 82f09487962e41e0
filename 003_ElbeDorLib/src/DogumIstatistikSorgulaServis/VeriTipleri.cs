namespace ElbeDor.Lib.DogumIstatistikSorgulaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DogumIstatistikSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class DogumIstatistikSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DogumIstatistikSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class DogumIstatistikSorguKriteri {
    }
}
