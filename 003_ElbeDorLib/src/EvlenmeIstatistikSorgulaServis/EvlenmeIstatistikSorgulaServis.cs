namespace ElbeDor.Lib.EvlenmeIstatistikSorgulaServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="EvlenmeIstatistikSorgulaServis.EvlenmeIstatistikSorgulaServis")]
    public interface EvlenmeIstatistikSorgulaServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/EvlenmeIstatistikSorgulaServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/EvlenmeIstatistikSorgulaServis/ListeleResponse")]
        ElbeDor.Lib.EvlenmeIstatistikSorgulaServis.EvlenmeIstatistikSonucu Listele(ElbeDor.Lib.EvlenmeIstatistikSorgulaServis.EvlenmeIstatistikSorguKriteri kriter);
    }
}
