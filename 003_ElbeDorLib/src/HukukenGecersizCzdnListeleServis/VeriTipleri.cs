namespace ElbeDor.Lib.HukukenGecersizCzdnListeleServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HukukenGecersizCuzdanListeleSorguKriteri", Namespace="http://kps.nvi.gov.tr/2014/09/01")]
    public partial class HukukenGecersizCuzdanListeleSorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HukukenGecersizCuzdanListesiSonucu", Namespace="http://kps.nvi.gov.tr/2014/09/01")]
    public partial class HukukenGecersizCuzdanListesiSonucu {
    }
}
