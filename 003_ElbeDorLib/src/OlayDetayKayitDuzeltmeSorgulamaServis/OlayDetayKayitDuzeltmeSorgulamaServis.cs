namespace ElbeDor.Lib.OlayDetayKayitDuzeltmeSorgulamaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlayDetayKayitDuzeltmeSorgulamaServis.OlayDetayKayitDuzeltmeSorgulamaServis" +
        "")]
    public interface OlayDetayKayitDuzeltmeSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetayKayitDuzeltmeSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetayKayitDuzeltmeSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.OlayDetayKayitDuzeltmeSorgulamaServis.OlayDetayKayitDuzeltmeBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayKayitDuzeltmeSorgulamaServis.OlayDetayKayitDuzeltmeSorguKriteri kriter);
    }
}
