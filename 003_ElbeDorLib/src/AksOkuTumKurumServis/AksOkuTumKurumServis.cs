namespace ElbeDor.Lib.AksOkuTumKurumServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuTumKurumServis.AksOkuTumKurumServis")]
    public interface AksOkuTumKurumServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumKurumServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumKurumServis/SayfalaResponse")]
        ElbeDor.Lib.AksOkuTumKurumServis.KurumlarSonucu Sayfala(ElbeDor.Lib.AksOkuTumKurumServis.AksOkuTumKurumSorguKriteri kriter);
    }
}
