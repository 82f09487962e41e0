namespace ElbeDor.Lib.KisiListeleServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="KisiListeleServis.KisiListeleServis")]
    public interface KisiListeleServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/KisiListeleServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/KisiListeleServis/SayfalaResponse")]
        ElbeDor.Lib.KisiListeleServis.KisiListesiSonucu Sayfala(ElbeDor.Lib.KisiListeleServis.KisiListeleSorguKriteri kriter);
    }
}
