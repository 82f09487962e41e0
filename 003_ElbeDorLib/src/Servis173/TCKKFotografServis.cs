namespace ElbeDor.Lib.Servis173 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="Servis173.TCKKFotografServis")]
    public interface TCKKFotografServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/TCKKFotografServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/TCKKFotografServis/SorgulaResponse")]
        TCKKFotografBilgisiSonucu Sorgula(TCKKFotografSorguKriteri kriter);
    }
}
