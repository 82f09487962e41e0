namespace ElbeDor.Lib.AksOkuOsbServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuOsbServis.AksOkuOsbServis")]
    public interface AksOkuOsbServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuOsbServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuOsbServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuOsbServis.OsbSonucu Listele(ElbeDor.Lib.AksOkuOsbServis.OsbSorguKriteri kriter);
    }
}
