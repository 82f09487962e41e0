namespace ElbeDor.Lib.AksOkuCsbmServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuCsbmServis.AksOkuCsbmServis")]
    public interface AksOkuCsbmServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuCsbmServis/ListeleCoklu", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuCsbmServis/ListeleCokluResponse")]
        CsbmSonucu ListeleCoklu(System.Collections.Generic.List<CsbmSorguKriteri> kriterListesi);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CsbmSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class CsbmSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CsbmSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class CsbmSorguKriteri {
    }
}
