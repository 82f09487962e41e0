namespace ElbeDor.Lib.PrmCiltKodundanCiltAdiServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="PrmCiltKodundanCiltAdiServis.PrmCiltKodundanCiltAdiServis")]
    public interface PrmCiltKodundanCiltAdiServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/PrmCiltKodundanCiltAdiServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/PrmCiltKodundanCiltAdiServis/ListeleResponse")]
        ElbeDor.Lib.PrmCiltKodundanCiltAdiServis.CiltSonucu Listele(ElbeDor.Lib.PrmCiltKodundanCiltAdiServis.PrmCiltSorguKriteri kriter);
    }
}
