namespace ElbeDor.Lib.HayatiIstEvlenmeListeleServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="HayatiIstEvlenmeListeleServis.HayatiIstEvlenmeListeleServis")]
    public interface HayatiIstEvlenmeListeleServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/HayatiIstEvlenmeListeleServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/HayatiIstEvlenmeListeleServis/SayfalaResponse")]
        ElbeDor.Lib.HayatiIstEvlenmeListeleServis.HayatiIstEvlenmeListesiSonucu Sayfala(ElbeDor.Lib.HayatiIstEvlenmeListeleServis.HayatiIstEvlenmeSorguKriteri kriter);
    }
}
