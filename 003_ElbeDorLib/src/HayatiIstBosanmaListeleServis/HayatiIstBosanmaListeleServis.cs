namespace ElbeDor.Lib.HayatiIstBosanmaListeleServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="HayatiIstBosanmaListeleServis.HayatiIstBosanmaListeleServis")]
    public interface HayatiIstBosanmaListeleServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/HayatiIstBosanmaListeleServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/HayatiIstBosanmaListeleServis/SayfalaResponse")]
        ElbeDor.Lib.HayatiIstBosanmaListeleServis.HayatiIstBosanmaListesiSonucu Sayfala(ElbeDor.Lib.HayatiIstBosanmaListeleServis.HayatiIstBosanmaSorguKriteri kriter);
    }
}
