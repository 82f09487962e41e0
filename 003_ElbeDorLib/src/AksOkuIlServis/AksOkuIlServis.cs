namespace ElbeDor.Lib.AksOkuIlServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuIlServis.AksOkuIlServis")]
    public interface AksOkuIlServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuIlServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuIlServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuIlServis.IlSonucu Listele(ElbeDor.Lib.AksOkuIlServis.IlSorguKriteri kriter);
    }
}
