namespace ElbeDor.Lib.OlayDetayVasiyetSorgulamaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlayDetayVasiyetSorgulamaServis.OlayDetayVasiyetSorgulamaServis")]
    public interface OlayDetayVasiyetSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetayVasiyetSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetayVasiyetSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.OlayDetayVasiyetSorgulamaServis.OlayDetayVasiyetBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayVasiyetSorgulamaServis.OlayDetayVasiyetSorguKriteri kriter);
    }
}
