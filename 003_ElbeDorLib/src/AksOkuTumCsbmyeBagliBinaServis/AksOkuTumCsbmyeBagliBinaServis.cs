namespace ElbeDor.Lib.AksOkuTumCsbmyeBagliBinaServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2014/01/01", ConfigurationName="AksOkuTumCsbmyeBagliBinaServis.AksOkuTumCsbmyeBagliBinaServis")]
    public interface AksOkuTumCsbmyeBagliBinaServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2014/01/01/AksOkuTumCsbmyeBagliBinaServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2014/01/01/AksOkuTumCsbmyeBagliBinaServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuTumCsbmyeBagliBinaServis.BinaSonucu Listele(ElbeDor.Lib.AksOkuTumCsbmyeBagliBinaServis.AksOkuTumCsbmyeBagliBinaSorguKriteri kriter);
    }
}
