namespace ElbeDor.Lib.AksOkuYetkiliDegisenlerServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AksOkuYetkiliDegisenlerServis.AksOkuYetkiliDegisenlerServis")]
    public interface AksOkuYetkiliDegisenlerServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksOkuYetkiliDegisenlerServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksOkuYetkiliDegisenlerServis/SayfalaResponse")]
        ElbeDor.Lib.AksOkuYetkiliDegisenlerServis.AksYetkiliDegisimListesiSonucu Sayfala(ElbeDor.Lib.AksOkuYetkiliDegisenlerServis.AksOkuYetkiliDegisenlerSorguKriteri kriter);
    }
}
