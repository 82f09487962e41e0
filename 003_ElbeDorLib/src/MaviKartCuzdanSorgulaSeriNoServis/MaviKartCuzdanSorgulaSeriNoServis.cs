namespace ElbeDor.Lib.MaviKartCuzdanSorgulaSeriNoServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="MaviKartCuzdanSorgulaSeriNoServis.MaviKartCuzdanSorgulaSeriNoServis")]
    public interface MaviKartCuzdanSorgulaSeriNoServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/MaviKartCuzdanSorgulaSeriNoServis/ListeleCoklu", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/MaviKartCuzdanSorgulaSeriNoServis/ListeleCokluRespons" +
            "e")]
        ElbeDor.Lib.MaviKartCuzdanSorgulaSeriNoServis.MaviKartBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<ElbeDor.Lib.MaviKartCuzdanSorgulaSeriNoServis.MaviKartBilgisiSorgulaSeriNoSorguKriteri> kriterListesi);
    }
}
