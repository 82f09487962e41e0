namespace ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuTumBucBaglBeldeOlmKoyServis.AksOkuTumBucBaglBeldeOlmKoyServis")]
    public interface AksOkuTumBucBaglBeldeOlmKoyServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumBucBaglBeldeOlmKoyServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumBucBaglBeldeOlmKoyServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis.KoySonucu Listele(ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis.AksOkuTumBucBaglBeldeOlmKoySorguKriteri kriter);
    }
}
