namespace ElbeDor.Lib.Servis172 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="Servis172.TCKKBasvuruDetaySorgulamaServis")]
    public interface TCKKBasvuruDetaySorgulamaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/TCKKBasvuruDetaySorgulamaServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/TCKKBasvuruDetaySorgulamaServis/ListeleRespons" +
            "e")]
        TCKKBasvuruDetaySonucu Listele(TCKKBasvuruDetaySorguKriteri kriter);
    }
}
