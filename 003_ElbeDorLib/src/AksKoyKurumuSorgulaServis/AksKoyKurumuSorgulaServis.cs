namespace ElbeDor.Lib.AksKoyKurumuSorgulaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksKoyKurumuSorgulaServis.AksKoyKurumuSorgulaServis")]
    public interface AksKoyKurumuSorgulaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksKoyKurumuSorgulaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksKoyKurumuSorgulaServis/SorgulaResponse")]
        KoyKurumuSonucu Sorgula(KoyKurumuSorgulaSorguKriteri kriter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KoyKurumuSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KoyKurumuSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KoyKurumuSorgulaSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KoyKurumuSorgulaSorguKriteri {
    }
}
