namespace ElbeDor.Lib.YakinlikListesiAraTCNoServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YakinlikListesiAraTCNoSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class YakinlikListesiAraTCNoSorguKriteri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TCKimlikNo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YakinlikServisiAileBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class YakinlikServisiAileBilgisiSonucu {
    }
}
