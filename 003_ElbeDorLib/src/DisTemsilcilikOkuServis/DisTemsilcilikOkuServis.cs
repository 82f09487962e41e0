namespace ElbeDor.Lib.DisTemsilcilikOkuServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="DisTemsilcilikOkuServis.DisTemsilcilikOkuServis")]
    public interface DisTemsilcilikOkuServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/DisTemsilcilikOkuServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/DisTemsilcilikOkuServis/ListeleResponse")]
        ElbeDor.Lib.DisTemsilcilikOkuServis.DisTemsilcilikSonucu Listele(ElbeDor.Lib.DisTemsilcilikOkuServis.DisTemsilcilikSorguKriteri kriter);
    }
}
