namespace ElbeDor.Lib.Servis140 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2015/07/01", ConfigurationName="Servis140.AksYetkiliIdareyeBagliMahalleSokakServis")]
    public interface AksYetkiliIdareyeBagliMahalleSokakServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2015/07/01/AksYetkiliIdareyeBagliMahalleSokakServis/Sorgul" +
            "a", ReplyAction="http://kps.nvi.gov.tr/2015/07/01/AksYetkiliIdareyeBagliMahalleSokakServis/Sorgula" +
            "Response")]
        ElbeDor.Lib.Servis140.YetkiliIdareyeBagliMahalleVeSokakBilgisiSonucu Sorgula(System.Collections.Generic.List<ElbeDor.Lib.Servis140.YetkiliIdareyeBagliMahalleVeSokakSorguKriteri> kriterListesi);
    }
}
