namespace ElbeDor.Lib.TCKKveCuzdanSorgulaTCKimlikNoServis {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2013/12/01", ConfigurationName="TCKKveCuzdanSorgulaTCKimlikNoServis.TCKKveCuzdanSorgulaTCKimlikNoServis")]
    public interface TCKKveCuzdanSorgulaTCKimlikNoServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2013/12/01/TCKKveCuzdanSorgulaTCKimlikNoServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2013/12/01/TCKKveCuzdanSorgulaTCKimlikNoServis/SorgulaRespo" +
            "nse")]
        TCKKveCuzdanBilgisiSonucu Sorgula(System.Collections.Generic.List<TCKKveCuzdanSorgulaTCKimlikNoSorguKriteri> kriterListesi);
    }
}
