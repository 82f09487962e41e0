namespace ElbeDor.Lib.PrmCiltSorgulaServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="PrmCiltSorgulaServis.PrmCiltSorgulaServis")]
    public interface PrmCiltSorgulaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/PrmCiltSorgulaServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/PrmCiltSorgulaServis/SayfalaResponse")]
        ElbeDor.Lib.PrmCiltSorgulaServis.CiltListeSonucu Sayfala(ElbeDor.Lib.PrmCiltSorgulaServis.PrmCiltSorgulaSorguKriteri kriter);
    }
}
