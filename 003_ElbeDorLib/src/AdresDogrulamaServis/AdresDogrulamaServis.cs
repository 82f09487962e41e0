namespace ElbeDor.Lib.AdresDogrulamaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AdresDogrulamaServis.AdresDogrulamaServis")]
    public interface AdresDogrulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AdresDogrulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AdresDogrulamaServis/SorgulaResponse")]
        AdresDogrulamaBilgileriSonucu Sorgula(AdresDogrulamaSorguKriteri criteria);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdresDogrulamaBilgileriSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AdresDogrulamaBilgileriSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdresDogrulamaSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AdresDogrulamaSorguKriteri {
    }
}
