namespace ElbeDor.Lib.AksOkuBucakServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuBucakServis.AksOkuBucakServis")]
    public interface AksOkuBucakServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuBucakServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuBucakServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuBucakServis.BucakSonucu Listele(ElbeDor.Lib.AksOkuBucakServis.BucakSorguKriteri kriter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BucakSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BucakSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BucakSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BucakSorguKriteri {
    }
}
