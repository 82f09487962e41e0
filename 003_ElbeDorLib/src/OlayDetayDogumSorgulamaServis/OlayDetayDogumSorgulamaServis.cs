namespace ElbeDor.Lib.OlayDetayDogumSorgulamaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlayDetayDogumSorgulamaServis.OlayDetayDogumSorgulamaServis")]
    public interface OlayDetayDogumSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetayDogumSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetayDogumSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.OlayDetayDogumSorgulamaServis.OlayDetayDogumBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayDogumSorgulamaServis.OlayDetayDogumSorguKriteri kriter);
    }
}
