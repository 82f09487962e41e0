namespace ElbeDor.Lib.OlayDetayVelayetSorgulamaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlayDetayVelayetSorgulamaServis.OlayDetayVelayetSorgulamaServis")]
    public interface OlayDetayVelayetSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetayVelayetSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetayVelayetSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.OlayDetayVelayetSorgulamaServis.OlayDetayVelayetBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayVelayetSorgulamaServis.OlayDetayVelayetSorguKriteri kriter);
    }
}
