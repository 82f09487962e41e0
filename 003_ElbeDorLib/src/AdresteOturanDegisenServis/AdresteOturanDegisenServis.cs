namespace ElbeDor.Lib.AdresteOturanDegisenServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AdresteOturanDegisenServis.AdresteOturanDegisenServis")]
    public interface AdresteOturanDegisenServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AdresteOturanDegisenServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AdresteOturanDegisenServis/SayfalaResponse")]
        AdresteOturanDegisenListesiSonucu Sayfala(AdresteOturanDegisenListesiSorguKriteri kriter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdresteOturanDegisenListesiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AdresteOturanDegisenListesiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdresteOturanDegisenListesiSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AdresteOturanDegisenListesiSorguKriteri {
    }
}
