namespace ElbeDor.Lib.KimlikNoSorgulaAdresServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KimlikNoileAdresSorguKriteri", Namespace="http://kps.nvi.gov.tr/2021/04/01")]
    public partial class KimlikNoileAdresSorguKriteri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> KimlikNo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KimlikNoileKisiAdresBilgileriSonucu", Namespace="http://kps.nvi.gov.tr/2021/04/01")]
    public partial class KimlikNoileKisiAdresBilgileriSonucu {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<KimlikNoileKisiAdresBilgileri> SorguSonucu { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KimlikNoileKisiAdresBilgileri", Namespace="http://kps.nvi.gov.tr/2021/04/01")]
    public partial class KimlikNoileKisiAdresBilgileri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KisiAdresBilgisi YerlesimYeriAdresi { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiAdresBilgisi", Namespace="http://kps.nvi.gov.tr/2021/04/01")]
    public partial class KisiAdresBilgisi {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> AdresNo { get; set; }
    }
}
