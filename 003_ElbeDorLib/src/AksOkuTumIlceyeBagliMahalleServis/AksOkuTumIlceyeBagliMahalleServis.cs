namespace ElbeDor.Lib.AksOkuTumIlceyeBagliMahalleServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuTumIlceyeBagliMahalleServis.AksOkuTumIlceyeBagliMahalleServis")]
    public interface AksOkuTumIlceyeBagliMahalleServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumIlceyeBagliMahalleServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumIlceyeBagliMahalleServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuTumIlceyeBagliMahalleServis.MahalleSonucu Listele(ElbeDor.Lib.AksOkuTumIlceyeBagliMahalleServis.AksOkuTumIlceyeBagliMahalleSorguKriteri kriter);
    }
}
