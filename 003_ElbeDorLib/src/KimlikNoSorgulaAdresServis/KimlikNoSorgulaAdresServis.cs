namespace ElbeDor.Lib.KimlikNoSorgulaAdresServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2021/04/01", ConfigurationName="KimlikNoSorgulaAdresServis.KimlikNoSorgulaAdresServis")]
    public interface KimlikNoSorgulaAdresServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2021/04/01/KimlikNoSorgulaAdresServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2021/04/01/KimlikNoSorgulaAdresServis/SorgulaResponse")]
        ElbeDor.Lib.KimlikNoSorgulaAdresServis.KimlikNoileKisiAdresBilgileriSonucu Sorgula(System.Collections.Generic.List<ElbeDor.Lib.KimlikNoSorgulaAdresServis.KimlikNoileAdresSorguKriteri> kriterListesi);
    }
}
