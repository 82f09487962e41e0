namespace ElbeDor.Lib.OlayDetayGaipSorgulamaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlayDetayGaipSorgulamaServis.OlayDetayGaipSorgulamaServis")]
    public interface OlayDetayGaipSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetayGaipSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetayGaipSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.OlayDetayGaipSorgulamaServis.OlayDetayGaipBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayGaipSorgulamaServis.OlayDetayGaipSorguKriteri kriter);
    }
}
