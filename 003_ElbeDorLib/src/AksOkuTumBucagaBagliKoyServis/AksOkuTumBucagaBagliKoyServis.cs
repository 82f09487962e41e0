namespace ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuTumBucagaBagliKoyServis.AksOkuTumBucagaBagliKoyServis")]
    public interface AksOkuTumBucagaBagliKoyServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumBucagaBagliKoyServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumBucagaBagliKoyServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis.KoySonucu Listele(ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis.AksOkuTumBucagaBagliKoySorguKriteri kriter);
    }
}
