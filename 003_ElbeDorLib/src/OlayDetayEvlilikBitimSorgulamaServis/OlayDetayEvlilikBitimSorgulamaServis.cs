namespace ElbeDor.Lib.OlayDetayEvlilikBitimSorgulamaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlayDetayEvlilikBitimSorgulamaServis.OlayDetayEvlilikBitimSorgulamaServis")]
    public interface OlayDetayEvlilikBitimSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetayEvlilikBitimSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetayEvlilikBitimSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.OlayDetayEvlilikBitimSorgulamaServis.OlayDetayEvlilikBitimBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayEvlilikBitimSorgulamaServis.OlayDetayEvlilikBitimSorguKriteri kriter);
    }
}
