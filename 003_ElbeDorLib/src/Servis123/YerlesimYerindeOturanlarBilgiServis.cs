namespace ElbeDor.Lib.Servis123 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="Servis123.YerlesimYerindeOturanlarBilgiServis")]
    public interface YerlesimYerindeOturanlarBilgiServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/YerlesimYerindeOturanlarBilgiServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/YerlesimYerindeOturanlarBilgiServis/ListeleResponse")]
        ElbeDor.Lib.Servis123.YerlesimYerindeOturanlarBilgisiSonucu Listele(ElbeDor.Lib.Servis123.YerlesimYerindeOturanlarBilgiSorguKriteri kriter);
    }
}
