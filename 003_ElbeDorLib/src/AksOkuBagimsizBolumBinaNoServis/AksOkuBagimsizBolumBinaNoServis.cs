namespace ElbeDor.Lib.AksOkuBagimsizBolumBinaNoServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuBagimsizBolumBinaNoServis.AksOkuBagimsizBolumBinaNoServis")]
    public interface AksOkuBagimsizBolumBinaNoServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuBagimsizBolumBinaNoServis/ListeleCoklu", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuBagimsizBolumBinaNoServis/ListeleCokluResponse")]
        BagimsizBolumBinaNoSonucu ListeleCoklu(System.Collections.Generic.List<ElbeDor.Lib.AksOkuBagimsizBolumBinaNoServis.BagimsizBolumBinaNoSorguKriteri> kriterListesi);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BagimsizBolumBinaNoSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BagimsizBolumBinaNoSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BagimsizBolumBinaNoSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BagimsizBolumBinaNoSorguKriteri {
    }
}
