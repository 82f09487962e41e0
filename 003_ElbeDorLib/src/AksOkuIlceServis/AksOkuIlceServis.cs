namespace ElbeDor.Lib.AksOkuIlceServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuIlceServis.AksOkuIlceServis")]
    public interface AksOkuIlceServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuIlceServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuIlceServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuIlceServis.IlceSonucu Listele(ElbeDor.Lib.AksOkuIlceServis.IlceSorguKriteri kriter);
    }
}
