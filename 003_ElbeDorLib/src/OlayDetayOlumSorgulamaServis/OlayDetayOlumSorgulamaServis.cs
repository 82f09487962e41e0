namespace ElbeDor.Lib.OlayDetayOlumSorgulamaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlayDetayOlumSorgulamaServis.OlayDetayOlumSorgulamaServis")]
    public interface OlayDetayOlumSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetayOlumSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetayOlumSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.OlayDetayOlumSorgulamaServis.OlayDetayOlumBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayOlumSorgulamaServis.OlayDetayOlumSorguKriteri kriter);
    }
}
