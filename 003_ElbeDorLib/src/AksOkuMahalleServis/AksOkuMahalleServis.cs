namespace ElbeDor.Lib.AksOkuMahalleServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuMahalleServis.AksOkuMahalleServis")]
    public interface AksOkuMahalleServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuMahalleServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuMahalleServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuMahalleServis.MahalleSonucu Listele(ElbeDor.Lib.AksOkuMahalleServis.MahalleSorguKriteri kriter);
    }
}
