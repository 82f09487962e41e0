namespace ElbeDor.Lib.AksOkuBinaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuBinaServis.AksOkuBinaServis")]
    public interface AksOkuBinaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuBinaServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuBinaServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuBinaServis.BinaSonucu Listele(ElbeDor.Lib.AksOkuBinaServis.BinaSorguKriteri kriter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BinaSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BinaSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BinaSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BinaSorguKriteri {
    }
}
