namespace ElbeDor.Lib.AksOkuBelediyeServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuBelediyeServis.AksOkuBelediyeServis")]
    public interface AksOkuBelediyeServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuBelediyeServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuBelediyeServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuBelediyeServis.BelediyeSonucu Listele(ElbeDor.Lib.AksOkuBelediyeServis.BelediyeSorguKriteri kriter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BelediyeSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BelediyeSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BelediyeSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BelediyeSorguKriteri {
    }
}
