namespace ElbeDor.Lib.EvlenmeBeyannameSorgulaServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="EvlenmeBeyannameSorgulaServis.EvlenmeBeyannameSorgulaServis")]
    public interface EvlenmeBeyannameSorgulaServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/EvlenmeBeyannameSorgulaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/EvlenmeBeyannameSorgulaServis/SorgulaResponse")]
        ElbeDor.Lib.EvlenmeBeyannameSorgulaServis.EvlenmeBeyannameBilgisiSonucu Sorgula(ElbeDor.Lib.EvlenmeBeyannameSorgulaServis.EvlenmeBeyannameSorguKriteri kriter);
    }
}
