namespace ElbeDor.Lib.AksOkuDegisenlerFiltreliServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuDegisenlerFiltreliServis.AksOkuDegisenlerFiltreliServis")]
    public interface AksOkuDegisenlerFiltreliServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuDegisenlerFiltreliServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuDegisenlerFiltreliServis/ListeleResponse")]
        AksFiltreliDegisimBilgisiSonucu Listele(AksOkuDegisenlerFiltreliSorguKriteri kriter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AksFiltreliDegisimBilgisiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AksFiltreliDegisimBilgisiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AksOkuDegisenlerFiltreliSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AksOkuDegisenlerFiltreliSorguKriteri {
    }
}
