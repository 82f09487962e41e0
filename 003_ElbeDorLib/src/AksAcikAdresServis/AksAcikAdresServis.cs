namespace ElbeDor.Lib.AksAcikAdresServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksAcikAdresServis.AksAcikAdresServis")]
    public interface AksAcikAdresServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksAcikAdresServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksAcikAdresServis/SorgulaResponse")]
        AcikAdresSonucu Sorgula(System.Collections.Generic.List<AcikAdresSorguKriteri> kriterListesi);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AcikAdresSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AcikAdresSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AcikAdresSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AcikAdresSorguKriteri {
    }
}
