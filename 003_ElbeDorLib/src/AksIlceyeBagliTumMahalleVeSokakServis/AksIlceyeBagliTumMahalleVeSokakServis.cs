namespace ElbeDor.Lib.AksIlceyeBagliTumMahalleVeSokakServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksIlceyeBagliTumMahalleVeSokakServis.AksIlceyeBagliTumMahalleVeSokakServis")]
    public interface AksIlceyeBagliTumMahalleVeSokakServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksIlceyeBagliTumMahalleVeSokakServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksIlceyeBagliTumMahalleVeSokakServis/SorgulaResponse")]
        IlceyeBagliTumMahalleVeSokakBilgisiSonucu Sorgula(System.Collections.Generic.List<IlceyeBagliTumMahalleVeSokakSorguKriteri> kriterListesi);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlceyeBagliTumMahalleVeSokakBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlceyeBagliTumMahalleVeSokakBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlceyeBagliTumMahalleVeSokakSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlceyeBagliTumMahalleVeSokakSorguKriteri {
    }
}
