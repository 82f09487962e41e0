namespace ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2012/06/01", ConfigurationName="AksOkuTumBucagaBagliBeldeServis.AksOkuTumBucagaBagliBeldeServis")]
    public interface AksOkuTumBucagaBagliBeldeServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2012/06/01/AksOkuTumBucagaBagliBeldeServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2012/06/01/AksOkuTumBucagaBagliBeldeServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis.BeldeSonucu Listele(ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis.AksOkuTumBucagaBagliBeldeSorguKriteri kriter);
    }
}
