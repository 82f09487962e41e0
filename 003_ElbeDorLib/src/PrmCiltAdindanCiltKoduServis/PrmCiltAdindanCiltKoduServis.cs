namespace ElbeDor.Lib.PrmCiltAdindanCiltKoduServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="PrmCiltAdindanCiltKoduServis.PrmCiltAdindanCiltKoduServis")]
    public interface PrmCiltAdindanCiltKoduServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/PrmCiltAdindanCiltKoduServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/PrmCiltAdindanCiltKoduServis/ListeleResponse")]
        ElbeDor.Lib.PrmCiltAdindanCiltKoduServis.CiltSonucu Listele(ElbeDor.Lib.PrmCiltAdindanCiltKoduServis.PrmCiltKoduSorguKriteri kriter);
    }
}
