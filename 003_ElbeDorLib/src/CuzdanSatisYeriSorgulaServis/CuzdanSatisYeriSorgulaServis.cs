namespace ElbeDor.Lib.CuzdanSatisYeriSorgulaServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="CuzdanSatisYeriSorgulaServis.CuzdanSatisYeriSorgulaServis")]
    public interface CuzdanSatisYeriSorgulaServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/CuzdanSatisYeriSorgulaServis/ListeleCoklu", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/CuzdanSatisYeriSorgulaServis/ListeleCokluRespo" +
            "nse")]
        ElbeDor.Lib.CuzdanSatisYeriSorgulaServis.CuzdanSatisYeriSonucu ListeleCoklu(System.Collections.Generic.List<ElbeDor.Lib.CuzdanSatisYeriSorgulaServis.CuzdanSatisYeriSorguKriteri> kriterListesi);
    }
}
