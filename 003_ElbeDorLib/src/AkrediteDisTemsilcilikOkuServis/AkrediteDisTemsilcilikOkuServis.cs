namespace ElbeDor.Lib.AkrediteDisTemsilcilikOkuServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AkrediteDisTemsilcilikOkuServis.AkrediteDisTemsilcilikOkuServis")]
    public interface AkrediteDisTemsilcilikOkuServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AkrediteDisTemsilcilikOkuServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AkrediteDisTemsilcilikOkuServis/ListeleResponse")]
        AkrediteDisTemsilcilikSonucu Listele(AkrediteDisTemsilcilikSorguKriteri kriter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkrediteDisTemsilcilikSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AkrediteDisTemsilcilikSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkrediteDisTemsilcilikSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AkrediteDisTemsilcilikSorguKriteri {
    }
}
