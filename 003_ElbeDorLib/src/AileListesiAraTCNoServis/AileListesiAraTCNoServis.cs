namespace ElbeDor.Lib.AileListesiAraTCNoServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AileListesiAraTCNoServis.AileListesiAraTCNoServis")]
    public interface AileListesiAraTCNoServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AileListesiAraTCNoServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AileListesiAraTCNoServis/SorgulaResponse")]
        AileBilgisiSonucu Sorgula(System.Collections.Generic.List<AileListesiAraTCNoSorguKriteri> criteria);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AileBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AileBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AileListesiAraTCNoSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AileListesiAraTCNoSorguKriteri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TCKimlikNo { get; set; }
    }
}
