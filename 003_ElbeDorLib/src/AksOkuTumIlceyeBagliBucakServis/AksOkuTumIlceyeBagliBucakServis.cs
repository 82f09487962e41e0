namespace ElbeDor.Lib.AksOkuTumIlceyeBagliBucakServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuTumIlceyeBagliBucakServis.AksOkuTumIlceyeBagliBucakServis")]
    public interface AksOkuTumIlceyeBagliBucakServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumIlceyeBagliBucakServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumIlceyeBagliBucakServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuTumIlceyeBagliBucakServis.BucakSonucu Listele(ElbeDor.Lib.AksOkuTumIlceyeBagliBucakServis.AksOkuTumIlceyeBagliBucakSorguKriteri kriter);
    }
}
