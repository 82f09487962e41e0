namespace ElbeDor.Lib.HayatiIstDogumListeleServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="HayatiIstDogumListeleServis.HayatiIstDogumListeleServis")]
    public interface HayatiIstDogumListeleServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/HayatiIstDogumListeleServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/HayatiIstDogumListeleServis/SayfalaResponse")]
        ElbeDor.Lib.HayatiIstDogumListeleServis.HayatiIstDogumListesiSonucu Sayfala(ElbeDor.Lib.HayatiIstDogumListeleServis.HayatiIstDogumSorguKriteri kriter);
    }
}
