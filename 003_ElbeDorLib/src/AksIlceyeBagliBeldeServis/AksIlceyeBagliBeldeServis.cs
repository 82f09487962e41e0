namespace ElbeDor.Lib.AksIlceyeBagliBeldeServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksIlceyeBagliBeldeServis.AksIlceyeBagliBeldeServis")]
    public interface AksIlceyeBagliBeldeServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksIlceyeBagliBeldeServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksIlceyeBagliBeldeServis/ListeleResponse")]
        ElbeDor.Lib.AksIlceyeBagliBeldeServis.IlceyeBagliBeldeSonucu Listele(ElbeDor.Lib.AksIlceyeBagliBeldeServis.IlceyeBagliBeldeSorguKriteri kriter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlceyeBagliBeldeSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlceyeBagliBeldeSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlceyeBagliBeldeSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlceyeBagliBeldeSorguKriteri {
    }
}
