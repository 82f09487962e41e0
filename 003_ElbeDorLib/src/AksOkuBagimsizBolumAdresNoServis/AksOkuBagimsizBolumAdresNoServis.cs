namespace ElbeDor.Lib.AksOkuBagimsizBolumAdresNoServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuBagimsizBolumAdresNoServis.AksOkuBagimsizBolumAdresNoServis")]
    public interface AksOkuBagimsizBolumAdresNoServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuBagimsizBolumAdresNoServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuBagimsizBolumAdresNoServis/ListeleResponse")]
        BagimsizBolumAdresNoSonucu Listele(BagimsizBolumAdresNoSorguKriteri kriter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BagimsizBolumAdresNoSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BagimsizBolumAdresNoSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BagimsizBolumAdresNoSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BagimsizBolumAdresNoSorguKriteri {
    }
}
