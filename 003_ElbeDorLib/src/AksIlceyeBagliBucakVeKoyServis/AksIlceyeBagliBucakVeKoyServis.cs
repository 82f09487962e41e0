namespace ElbeDor.Lib.AksIlceyeBagliBucakVeKoyServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksIlceyeBagliBucakVeKoyServis.AksIlceyeBagliBucakVeKoyServis")]
    public interface AksIlceyeBagliBucakVeKoyServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksIlceyeBagliBucakVeKoyServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksIlceyeBagliBucakVeKoyServis/SorgulaResponse")]
        ElbeDor.Lib.AksIlceyeBagliBucakVeKoyServis.IlceyeBagliBucakVeKoyBilgisiSonucu Sorgula(System.Collections.Generic.List<ElbeDor.Lib.AksIlceyeBagliBucakVeKoyServis.IlceyeBagliBucakVeKoySorguKriteri> kriterListesi);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlceyeBagliBucakVeKoyBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlceyeBagliBucakVeKoyBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlceyeBagliBucakVeKoySorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlceyeBagliBucakVeKoySorguKriteri {
    }
}
