namespace ElbeDor.Lib.EvlenmeKayitYerSorgulaServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="EvlenmeKayitYerSorgulaServis.EvlenmeKayitYerSorgulaServis")]
    public interface EvlenmeKayitYerSorgulaServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/EvlenmeKayitYerSorgulaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/EvlenmeKayitYerSorgulaServis/SorgulaResponse")]
        ElbeDor.Lib.EvlenmeKayitYerSorgulaServis.EvlenmeKayitYerSonucu Sorgula(System.Collections.Generic.List<ElbeDor.Lib.EvlenmeKayitYerSorgulaServis.EvlenmeKayitYerSorguKriteri> kriterListesi);
    }
}
