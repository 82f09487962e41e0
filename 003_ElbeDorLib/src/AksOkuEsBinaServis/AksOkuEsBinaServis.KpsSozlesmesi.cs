namespace ElbeDor.Lib.AksOkuEsBinaServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2014/01/01", ConfigurationName="AksOkuEsBinaServis.AksOkuEsBinaServis")]
    public interface AksOkuEsBinaServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2014/01/01/AksOkuEsBinaServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2014/01/01/AksOkuEsBinaServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuEsBinaServis.EsBinaSonucu Listele(ElbeDor.Lib.AksOkuEsBinaServis.EsBinaSorguKriteri kriter);
    }
}
