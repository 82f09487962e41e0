namespace ElbeDor.Lib.Servis085 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="Servis085.OlayDetayMukerrerKayitSilmeSorgulamaServis")]
    public interface OlayDetayMukerrerKayitSilmeSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetayMukerrerKayitSilmeSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetayMukerrerKayitSilmeSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.Servis085.OlayDetayMukerrerKayitSilmeBilgisiSonucu Sorgula(ElbeDor.Lib.Servis085.OlayDetayMukerrerKayitSilmeSorguKriteri kriter);
    }
}
