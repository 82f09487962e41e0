namespace ElbeDor.Lib.AksOkuIlOzelIdaresiServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuIlOzelIdaresiServis.AksOkuIlOzelIdaresiServis")]
    public interface AksOkuIlOzelIdaresiServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuIlOzelIdaresiServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuIlOzelIdaresiServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuIlOzelIdaresiServis.IlOzelIdaresiSonucu Listele(ElbeDor.Lib.AksOkuIlOzelIdaresiServis.IlOzelIdaresiSorguKriteri kriter);
    }
}
