namespace ElbeDor.Lib.AksOkuTumKoyeBagliMahalleServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuTumKoyeBagliMahalleServis.AksOkuTumKoyeBagliMahalleServis")]
    public interface AksOkuTumKoyeBagliMahalleServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumKoyeBagliMahalleServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumKoyeBagliMahalleServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuTumKoyeBagliMahalleServis.MahalleSonucu Listele(ElbeDor.Lib.AksOkuTumKoyeBagliMahalleServis.AksOkuTumKoyeBagliMahalleSorguKriteri kriter);
    }
}
