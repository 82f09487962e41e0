namespace ElbeDor.Lib.DogumIstatistikSorgulaServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="DogumIstatistikSorgulaServis.DogumIstatistikSorgulaServis")]
    public interface DogumIstatistikSorgulaServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/DogumIstatistikSorgulaServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/DogumIstatistikSorgulaServis/ListeleResponse")]
        ElbeDor.Lib.DogumIstatistikSorgulaServis.DogumIstatistikSonucu Listele(ElbeDor.Lib.DogumIstatistikSorgulaServis.DogumIstatistikSorguKriteri kriter);
    }
}
