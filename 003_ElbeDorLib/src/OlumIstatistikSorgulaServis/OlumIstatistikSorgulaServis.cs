namespace ElbeDor.Lib.OlumIstatistikSorgulaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlumIstatistikSorgulaServis.OlumIstatistikSorgulaServis")]
    public interface OlumIstatistikSorgulaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlumIstatistikSorgulaServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlumIstatistikSorgulaServis/ListeleResponse")]
        ElbeDor.Lib.OlumIstatistikSorgulaServis.OlumIstatistikSonucu Listele(ElbeDor.Lib.OlumIstatistikSorgulaServis.OlumIstatistikSorguKriteri kriter);
    }
}
