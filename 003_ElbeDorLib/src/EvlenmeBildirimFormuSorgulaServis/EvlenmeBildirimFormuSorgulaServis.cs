namespace ElbeDor.Lib.EvlenmeBildirimFormuSorgulaServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="EvlenmeBildirimFormuSorgulaServis.EvlenmeBildirimFormuSorgulaServis")]
    public interface EvlenmeBildirimFormuSorgulaServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/EvlenmeBildirimFormuSorgulaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/EvlenmeBildirimFormuSorgulaServis/SorgulaResponse")]
        ElbeDor.Lib.EvlenmeBildirimFormuSorgulaServis.EvlenmeBildirimFormSonucu Sorgula(ElbeDor.Lib.EvlenmeBildirimFormuSorgulaServis.EvlenmeBildirimSorguKriteri kriter);
    }
}
