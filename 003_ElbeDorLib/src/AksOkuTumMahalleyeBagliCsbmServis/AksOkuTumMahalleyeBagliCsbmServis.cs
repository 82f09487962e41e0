namespace ElbeDor.Lib.AksOkuTumMahalleyeBagliCsbmServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuTumMahalleyeBagliCsbmServis.AksOkuTumMahalleyeBagliCsbmServis")]
    public interface AksOkuTumMahalleyeBagliCsbmServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumMahalleyeBagliCsbmServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumMahalleyeBagliCsbmServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuTumMahalleyeBagliCsbmServis.CsbmSonucu Listele(ElbeDor.Lib.AksOkuTumMahalleyeBagliCsbmServis.AksOkuTumMahalleyeBagliCsbmSorguKriteri kriter);
    }
}
