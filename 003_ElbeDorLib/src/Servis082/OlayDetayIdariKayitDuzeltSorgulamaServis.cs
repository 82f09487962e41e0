namespace ElbeDor.Lib.Servis082 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="Servis082.OlayDetayIdariKayitDuzeltSorgulamaServis")]
    public interface OlayDetayIdariKayitDuzeltSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayDetayIdariKayitDuzeltSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayDetayIdariKayitDuzeltSorgulamaServis/SorgulaResponse")]
        ElbeDor.Lib.Servis082.OlayDetayIdariKayitDuzeltBilgisiSonucu Sorgula(ElbeDor.Lib.Servis082.OlayDetayIdariKayitDuzeltSorguKriteri kriter);
    }
}
