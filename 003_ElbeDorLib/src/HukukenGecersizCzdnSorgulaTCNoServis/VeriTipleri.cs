namespace ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HukukenGecersizCuzdanSonucu", Namespace="http://kps.nvi.gov.tr/2014/09/01")]
    public partial class HukukenGecersizCuzdanSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCNoIleHukukenGecersizCuzdanSorgulaSorguKriteri", Namespace="http://kps.nvi.gov.tr/2014/09/01")]
    public partial class TCNoIleHukukenGecersizCuzdanSorgulaSorguKriteri {
    }
}
