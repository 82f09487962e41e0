namespace ElbeDor.Lib.NkoSorgulaTCKimlikNoServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NkoSonucu", Namespace="http://kps.nvi.gov.tr/2021/04/01")]
    public partial class NkoSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NkoTCKimlikNoSorguKriteri", Namespace="http://kps.nvi.gov.tr/2021/04/01")]
    public partial class NkoTCKimlikNoSorguKriteri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TCKimlikNo { get; set; }
    }
}
