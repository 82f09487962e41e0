namespace ElbeDor.Lib.Servis177 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="Servis177.ParametreSorgulamaServis")]
    public interface ParametreSorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/ParametreSorgulamaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/ParametreSorgulamaServis/SorgulaResponse")]
        ParametreBilgisiSonucu Sorgula(ParametreSorgulamaSorguKriteri kriter);
    }
}
