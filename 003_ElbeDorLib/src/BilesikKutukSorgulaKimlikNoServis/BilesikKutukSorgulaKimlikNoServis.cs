namespace ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2024/04/01", ConfigurationName="BilesikKutukSorgulaKimlikNoServis.BilesikKutukSorgulaKimlikNoServis")]
    public interface BilesikKutukSorgulaKimlikNoServis {
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2024/04/01/BilesikKutukSorgulaKimlikNoServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2024/04/01/BilesikKutukSorgulaKimlikNoServis/SorgulaResponse")]
        ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.BilesikKutukBilgileriSonucu Sorgula(System.Collections.Generic.List<ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.BilesikKutukSorgulaKimlikNoSorguKriteri> kriterListesi);
    }
}
