namespace ElbeDor.Lib.HayatiIstOlumListeleServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2016/10/01", ConfigurationName="HayatiIstOlumListeleServis.HayatiIstOlumListeleServis")]
    public interface HayatiIstOlumListeleServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2016/10/01/HayatiIstOlumListeleServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2016/10/01/HayatiIstOlumListeleServis/SayfalaResponse")]
        ElbeDor.Lib.HayatiIstOlumListeleServis.HayatiIstOlumListesiSonucu Sayfala(ElbeDor.Lib.HayatiIstOlumListeleServis.HayatiIstOlumSorguKriteri kriter);
    }
}
