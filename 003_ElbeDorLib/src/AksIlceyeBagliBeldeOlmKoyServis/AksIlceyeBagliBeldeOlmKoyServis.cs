namespace ElbeDor.Lib.AksIlceyeBagliBeldeOlmKoyServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksIlceyeBagliBeldeOlmKoyServis.AksIlceyeBagliBeldeOlmKoyServis")]
    public interface AksIlceyeBagliBeldeOlmKoyServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksIlceyeBagliBeldeOlmKoyServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksIlceyeBagliBeldeOlmKoyServis/ListeleResponse")]
        ElbeDor.Lib.AksIlceyeBagliBeldeOlmKoyServis.IlceyeBagliKoySonucu Listele(ElbeDor.Lib.AksIlceyeBagliBeldeOlmKoyServis.IlceyeBagliBeldeOlmKoySorguKriteri kriter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlceyeBagliBeldeOlmKoySorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlceyeBagliBeldeOlmKoySorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlceyeBagliKoySonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlceyeBagliKoySonucu {
    }
}
