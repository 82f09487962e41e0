namespace ElbeDor.Lib.BosanmaIstatistikSorgulaServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="BosanmaIstatistikSorgulaServis.BosanmaIstatistikSorgulaServis")]
    public interface BosanmaIstatistikSorgulaServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/BosanmaIstatistikSorgulaServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/BosanmaIstatistikSorgulaServis/ListeleResponse")]
        ElbeDor.Lib.BosanmaIstatistikSorgulaServis.BosanmaIstatistikSonucu Listele(ElbeDor.Lib.BosanmaIstatistikSorgulaServis.BosanmaIstatistikSorguKriteri kriter);
    }
}
