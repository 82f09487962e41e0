namespace ElbeDor.Lib.SistemAyaktaServis {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="SistemAyaktaServis.SistemAyaktaServis")]
    public interface SistemAyaktaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/SistemAyaktaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/SistemAyaktaServis/SorgulaResponse")]
        bool Sorgula(SistemAyaktaSorguKriteri kriter);
    }
}
