namespace ElbeDor.Lib.AksIlceyeBagliKoyServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksIlceyeBagliKoyServis.AksIlceyeBagliKoyServis")]
    public interface AksIlceyeBagliKoyServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksIlceyeBagliKoyServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksIlceyeBagliKoyServis/ListeleResponse")]
        ElbeDor.Lib.AksIlceyeBagliKoyServis.IlceyeBagliKoySonucu Listele(ElbeDor.Lib.AksIlceyeBagliKoyServis.IlceyeBagliKoySorguKriteri kriter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlceyeBagliKoySonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlceyeBagliKoySonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlceyeBagliKoySorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlceyeBagliKoySorguKriteri {
    }
}
