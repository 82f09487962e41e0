namespace ElbeDor.Lib.Servis125 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2013/04/01", ConfigurationName="Servis125.YerlesimYerindeOturanlarYetkiliIdareBilgiServis")]
    public interface YerlesimYerindeOturanlarYetkiliIdareBilgiServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2013/04/01/YerlesimYerindeOturanlarYetkiliIdareBilgiServis/Sorg" +
            "ula", ReplyAction="http://kps.nvi.gov.tr/2013/04/01/YerlesimYerindeOturanlarYetkiliIdareBilgiServis/Sor" +
            "gulaResponse")]
        ElbeDor.Lib.Servis125.YerlesimYerindeOturanlarYetkiliIdareBilgisiSonucu Sorgula(System.Collections.Generic.List<ElbeDor.Lib.Servis125.YerlesimYerindeOturanlarYetkiliIdareBilgiSorguKriteri> kriterListesi);
    }
}
