namespace ElbeDor.Lib.AksOkuCevreSehircilikServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuCevreSehircilikServis.AksOkuCevreSehircilikServis")]
    public interface AksOkuCevreSehircilikServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuCevreSehircilikServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuCevreSehircilikServis/SorgulaResponse")]
        ElbeDor.Lib.AksOkuCevreSehircilikServis.CevreSehircilikSonucu Sorgula(ElbeDor.Lib.AksOkuCevreSehircilikServis.CevreSehircilikSorguKriteri kriter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CevreSehircilikSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class CevreSehircilikSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CevreSehircilikSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class CevreSehircilikSorguKriteri {
    }
}
