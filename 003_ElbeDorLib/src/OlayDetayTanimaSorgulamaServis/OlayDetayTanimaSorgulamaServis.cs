namespace ElbeDor.Lib.OlayDetayTanimaSorgulamaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlayDetayTanimaSorgulamaServis.OlayDetayTanimaSorgulamaServis")]
    public interface OlayDetayTanimaSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetayTanimaSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetayTanimaSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.OlayDetayTanimaSorgulamaServis.OlayDetayTanimaBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayTanimaSorgulamaServis.OlayDetayTanimaSorguKriteri kriter);
    }
}
