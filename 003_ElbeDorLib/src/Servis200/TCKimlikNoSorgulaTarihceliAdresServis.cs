namespace ElbeDor.Lib.Servis200 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2015/07/01", ConfigurationName="Servis200.TCKimlikNoSorgulaTarihceliAdresServis")]
    public interface TCKimlikNoSorgulaTarihceliAdresServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2015/07/01/TCKimlikNoSorgulaTarihceliAdresServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2015/07/01/TCKimlikNoSorgulaTarihceliAdresServis/SorgulaRespo" +
            "nse")]
        KisiTarihceliAdresBilgileriSonucu Sorgula(System.Collections.Generic.List<TCKimlikNoileTarihceliAdresSorguKriteri> kriterListesi);
    }
}
