namespace ElbeDor.Lib.OlayDetaySoybagSorgulamaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlayDetaySoybagSorgulamaServis.OlayDetaySoybagSorgulamaServis")]
    public interface OlayDetaySoybagSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetaySoybagSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetaySoybagSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.OlayDetaySoybagSorgulamaServis.OlayDetaySoybagBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetaySoybagSorgulamaServis.OlayDetaySoybagSorguKriteri kriter);
    }
}
