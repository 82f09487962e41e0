namespace ElbeDor.Lib.AksOkuKoyServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2015/07/01", ConfigurationName="AksOkuKoyServis.AksOkuKoyServis")]
    public interface AksOkuKoyServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2015/07/01/AksOkuKoyServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2015/07/01/AksOkuKoyServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuKoyServis.KoySonucu Listele(ElbeDor.Lib.AksOkuKoyServis.KoySorguKriteri kriter);
    }
}
