namespace ElbeDor.Lib.Servis138 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="Servis138.AksIlceyeBagliBucakKoyVeBaglilariServis")]
    public interface AksIlceyeBagliBucakKoyVeBaglilariServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AksIlceyeBagliBucakKoyVeBaglilariServis/Sorgula" +
            "", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AksIlceyeBagliBucakKoyVeBaglilariServis/SorgulaResp" +
            "onse")]
        ElbeDor.Lib.Servis138.IlceyeBagliBucakKoyVeBagliBilgisiSonucu Sorgula(System.Collections.Generic.List<ElbeDor.Lib.Servis138.IlceyeBagliBucakKoyVeBaglilariSorguKriteri> kriterListesi);
    }
}
