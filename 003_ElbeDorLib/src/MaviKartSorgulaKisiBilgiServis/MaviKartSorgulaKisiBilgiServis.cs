namespace ElbeDor.Lib.MaviKartSorgulaKisiBilgiServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2013/06/01", ConfigurationName="MaviKartSorgulaKisiBilgiServis.MaviKartSorgulaKisiBilgiServis")]
    public interface MaviKartSorgulaKisiBilgiServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2013/06/01/MaviKartSorgulaKisiBilgiServis/ListeleCoklu", ReplyAction="http://kps.nvi.gov.tr/2013/06/01/MaviKartSorgulaKisiBilgiServis/ListeleCokluRe" +
            "sponse")]
        ElbeDor.Lib.MaviKartSorgulaKisiBilgiServis.MaviKartliKisiBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<ElbeDor.Lib.MaviKartSorgulaKisiBilgiServis.MaviKartSorgulaKisiBilgiSorguKriteri> kriterListesi);
    }
}
