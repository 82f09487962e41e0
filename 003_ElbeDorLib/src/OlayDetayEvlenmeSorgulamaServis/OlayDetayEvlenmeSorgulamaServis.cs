namespace ElbeDor.Lib.OlayDetayEvlenmeSorgulamaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlayDetayEvlenmeSorgulamaServis.OlayDetayEvlenmeSorgulamaServis")]
    public interface OlayDetayEvlenmeSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetayEvlenmeSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetayEvlenmeSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.OlayDetayEvlenmeSorgulamaServis.OlayDetayEvlenmeBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayEvlenmeSorgulamaServis.OlayDetayEvlenmeSorguKriteri kriter);
    }
}
