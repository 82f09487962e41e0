namespace ElbeDor.Lib.OlayDetayVatandasSorgulamaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlayDetayVatandasSorgulamaServis.OlayDetayVatandasSorgulamaServis")]
    public interface OlayDetayVatandasSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetayVatandasSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetayVatandasSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.OlayDetayVatandasSorgulamaServis.OlayDetayVatandasBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayVatandasSorgulamaServis.OlayDetayVatandasSorguKriteri kriter);
    }
}
