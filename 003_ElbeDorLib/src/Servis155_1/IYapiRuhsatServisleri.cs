namespace ElbeDor.Lib.Servis155_1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01", ConfigurationName="Servis155_1.IYapiRuhsatServisleri")]
    public interface IYapiRuhsatServisleri {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/YapiRuhsatO" +
            "ku", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/YapiRuhsatO" +
            "kuResponse")]
        ElbeDor.Lib.Servis155_1.ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatOku(long bultenNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/YapiRuhsatK" +
            "aydet", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/YapiRuhsatK" +
            "aydetResponse")]
        ElbeDor.Lib.Servis155_1.ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatKaydet(ElbeDor.Lib.Servis155_1.YapiRuhsatModelBilgi20130101 yapiRuhsatModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/YapiRuhsatG" +
            "uncelle", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/YapiRuhsatG" +
            "uncelleResponse")]
        ElbeDor.Lib.Servis155_1.ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatGuncelle(ElbeDor.Lib.Servis155_1.YapiRuhsatModelBilgi20130101 yapiRuhsatModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/YapiRuhsatO" +
            "nayla", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/YapiRuhsatO" +
            "naylaResponse")]
        ElbeDor.Lib.Servis155_1.ServisSonucLongBilgi20130101 YapiRuhsatOnayla(long bultenNo, string ruhsatNo, System.DateTime onayTarihi, System.DateTime gecerlilikTarihi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/YapiRuhsatO" +
            "nayIptal", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/YapiRuhsatO" +
            "nayIptalResponse")]
        ElbeDor.Lib.Servis155_1.ServisSonucStringBilgi20130101 YapiRuhsatOnayIptal(long bultenNo, ElbeDor.Lib.Servis155_1.YapiBelgeOnayIptalBilgi20130101 onayIptal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/YapiRuhsatS" +
            "il", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/YapiRuhsatS" +
            "ilResponse")]
        ElbeDor.Lib.Servis155_1.ServisSonucStringBilgi20130101 YapiRuhsatSil(long bultenNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/EskiYapiRu" +
            "hsatKaydet", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/EskiYapiRu" +
            "hsatKaydetResponse")]
        ElbeDor.Lib.Servis155_1.ServisSonucYapiRuhsatModelBilgi20130101 EskiYapiRuhsatKaydet(ElbeDor.Lib.Servis155_1.YapiRuhsatModelBilgi20130101 yapiRuhsatModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/RaporOku", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/RaporOkuResponse" +
            "")]
        ElbeDor.Lib.Servis155_1.ServisSonucByteBilgi20130101 RaporOku(long bultenNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/InsaatSure" +
            "ciniBaslat", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/InsaatSure" +
            "ciniBaslatResponse")]
        ElbeDor.Lib.Servis155_1.ServisSonucBooleanBilgi20130101 InsaatSureciniBaslat(long bultenNo, string tutanakSayi, System.DateTime insaatBaslamaTarih);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/InsaatSure" +
            "ciniBitir", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/InsaatSure" +
            "ciniBitirResponse")]
        ElbeDor.Lib.Servis155_1.ServisSonucBooleanBilgi20130101 InsaatSureciniBitir(long bultenNo, System.DateTime insaatBitisTarih);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/EskiYapiRu" +
            "hsatOnayla", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiRuhsatServisleri/EskiYapiRu" +
            "hsatOnaylaResponse")]
        ElbeDor.Lib.Servis155_1.ServisSonucLongBilgi20130101 EskiYapiRuhsatOnayla(long bultenNo, string ruhsatNo, System.DateTime onayTarihi, System.DateTime gecerlilikTarihi, string islemGerekcesi);
    }
}
