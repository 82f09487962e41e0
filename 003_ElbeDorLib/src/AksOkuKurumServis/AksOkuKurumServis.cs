namespace ElbeDor.Lib.AksOkuKurumServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuKurumServis.AksOkuKurumServis")]
    public interface AksOkuKurumServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuKurumServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuKurumServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuKurumServis.KurumSonucu Listele(ElbeDor.Lib.AksOkuKurumServis.KurumSorguKriteri kriter);
    }
}
