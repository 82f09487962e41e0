namespace ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2014/01/01", ConfigurationName="AksOkuTumBinayaBagliBgmszServis.AksOkuTumBinayaBagliBgmszServis")]
    public interface AksOkuTumBinayaBagliBgmszServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2014/01/01/AksOkuTumBinayaBagliBgmszServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2014/01/01/AksOkuTumBinayaBagliBgmszServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis.BagimsizBolumSonucu Listele(ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis.AksOkuTumBinayaBagliBgmszSorguKriteri kriter);
    }
}
