namespace ElbeDor.Lib.AksOkuTumIleBagliIlceServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuTumIleBagliIlceServis.AksOkuTumIleBagliIlceServis")]
    public interface AksOkuTumIleBagliIlceServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumIleBagliIlceServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuTumIleBagliIlceServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuTumIleBagliIlceServis.IlceSonucu Listele(ElbeDor.Lib.AksOkuTumIleBagliIlceServis.AksOkuTumIleBagliIlceSorguKriteri kriter);
    }
}
