namespace ElbeDor.Lib.OlayDetayKayitSilmeSorgulamaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlayDetayKayitSilmeSorgulamaServis.OlayDetayKayitSilmeSorgulamaServis")]
    public interface OlayDetayKayitSilmeSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetayKayitSilmeSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetayKayitSilmeSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.OlayDetayKayitSilmeSorgulamaServis.OlayDetayKayitSilmeBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayKayitSilmeSorgulamaServis.OlayDetayKayitSilmeSorguKriteri kriter);
    }
}
