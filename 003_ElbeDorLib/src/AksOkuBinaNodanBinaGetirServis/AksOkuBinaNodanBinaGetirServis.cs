namespace ElbeDor.Lib.AksOkuBinaNodanBinaGetirServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuBinaNodanBinaGetirServis.AksOkuBinaNodanBinaGetirServis")]
    public interface AksOkuBinaNodanBinaGetirServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuBinaNodanBinaGetirServis/ListeleCoklu", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuBinaNodanBinaGetirServis/ListeleCokluResponse")]
        ElbeDor.Lib.AksOkuBinaNodanBinaGetirServis.BinaNodanBinaSonucu ListeleCoklu(System.Collections.Generic.List<ElbeDor.Lib.AksOkuBinaNodanBinaGetirServis.BinaNodanBinaSorguKriteri> kriterListesi);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BinaNodanBinaSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BinaNodanBinaSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BinaNodanBinaSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class BinaNodanBinaSorguKriteri {
    }
}
