namespace ElbeDor.Lib.AksOkuTumIlServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuTumIlServis.AksOkuTumIlServis")]
    public interface AksOkuTumIlServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumIlServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumIlServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuTumIlServis.IlSonucu Listele(ElbeDor.Lib.AksOkuTumIlServis.AksOkuTumIlSorguKriteri kriter);
    }
}
