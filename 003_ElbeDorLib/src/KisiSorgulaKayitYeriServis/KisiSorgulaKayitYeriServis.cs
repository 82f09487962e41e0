namespace ElbeDor.Lib.KisiSorgulaKayitYeriServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="KisiSorgulaKayitYeriServis.KisiSorgulaKayitYeriServis")]
    public interface KisiSorgulaKayitYeriServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/KisiSorgulaKayitYeriServis/ListeleCoklu", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/KisiSorgulaKayitYeriServis/ListeleCokluRespo" +
            "nse")]
        ElbeDor.Lib.KisiSorgulaKayitYeriServis.KayitYerindenKisiBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<ElbeDor.Lib.KisiSorgulaKayitYeriServis.KayitYerindenKisiSorguKriteri> kriterListesi);
    }
}
