namespace ElbeDor.Lib.CuzdanSorgulaSeriNoServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2016/06/01", ConfigurationName="CuzdanSorgulaSeriNoServis.CuzdanSorgulaSeriNoServis")]
    public interface CuzdanSorgulaSeriNoServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2016/06/01/CuzdanSorgulaSeriNoServis/ListeleCoklu", ReplyAction="http://kps.nvi.gov.tr/2016/06/01/CuzdanSorgulaSeriNoServis/ListeleCokluResponse" +
            "")]
        ElbeDor.Lib.CuzdanSorgulaSeriNoServis.CuzdanBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<ElbeDor.Lib.CuzdanSorgulaSeriNoServis.CuzdanSorgulaSeriNoSorguKriteri> kriterListesi);
    }
}
