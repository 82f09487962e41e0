namespace ElbeDor.Lib.AksOkuBagimsizServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuBagimsizServis.AksOkuBagimsizServis")]
    public interface AksOkuBagimsizServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuBagimsizServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuBagimsizServis/ListeleResponse")]
        BagimsizBolumSonucu Listele(BagimsizBolumSorguKriteri kriter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BagimsizBolumSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BagimsizBolumSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BagimsizBolumSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BagimsizBolumSorguKriteri {
    }
}
