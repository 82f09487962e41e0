namespace ElbeDor.Lib.OlayDetayBosanmaIptaliSorgulamaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlayDetayBosanmaIptaliSorgulamaServis.OlayDetayBosanmaIptaliSorgulamaServis")]
    public interface OlayDetayBosanmaIptaliSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetayBosanmaIptaliSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetayBosanmaIptaliSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.OlayDetayBosanmaIptaliSorgulamaServis.OlayDetayBosanmaIptalBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayBosanmaIptaliSorgulamaServis.OlayDetayBosanmaIptalSorguKriteri kriter);
    }
}
