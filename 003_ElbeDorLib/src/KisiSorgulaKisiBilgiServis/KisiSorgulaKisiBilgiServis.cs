namespace ElbeDor.Lib.KisiSorgulaKisiBilgiServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="KisiSorgulaKisiBilgiServis.KisiSorgulaKisiBilgiServis")]
    public interface KisiSorgulaKisiBilgiServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/KisiSorgulaKisiBilgiServis/ListeleCoklu", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/KisiSorgulaKisiBilgiServis/ListeleCokluRespon" +
            "se")]
        ElbeDor.Lib.KisiSorgulaKisiBilgiServis.KisiBilgilerindenKisiBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<ElbeDor.Lib.KisiSorgulaKisiBilgiServis.KisiSorgulaKisiBilgiSorguKriteri> kriterListesi);
    }
}
