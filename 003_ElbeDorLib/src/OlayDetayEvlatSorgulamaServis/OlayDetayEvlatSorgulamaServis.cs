namespace ElbeDor.Lib.OlayDetayEvlatSorgulamaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlayDetayEvlatSorgulamaServis.OlayDetayEvlatSorgulamaServis")]
    public interface OlayDetayEvlatSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetayEvlatSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetayEvlatSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.OlayDetayEvlatSorgulamaServis.OlayDetayEvlatBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayEvlatSorgulamaServis.OlayDetayEvlatSorguKriteri kriter);
    }
}
