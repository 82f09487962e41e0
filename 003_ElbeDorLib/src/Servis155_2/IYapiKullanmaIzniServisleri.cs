namespace ElbeDor.Lib.Servis155_2 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01", ConfigurationName="Servis155_2.IYapiKullanmaIzniServisleri")]
    public interface IYapiKullanmaIzniServisleri {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/YapiKul" +
            "lanmaIzinOku", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/YapiKul" +
            "lanmaIzinOkuResponse")]
        ServisSonucYapiKullanmaIzinModelBilgi20130101 YapiKullanmaIzinOku(long bultenNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/YapiKul" +
            "lanmaIzinKaydet", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/YapiKul" +
            "lanmaIzinKaydetResponse")]
        ServisSonucYapiKullanmaIzinModelBilgi20130101 YapiKullanmaIzinKaydet(YapiKullanmaIzinModelBilgi20130101 yapiKullanmaIzinModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/YapiKul" +
            "lanmaIzinGuncelle", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/YapiKul" +
            "lanmaIzinGuncelleResponse")]
        ServisSonucYapiKullanmaIzinModelBilgi20130101 YapiKullanmaIzinGuncelle(YapiKullanmaIzinModelBilgi20130101 yapiKullanmaIzinModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/YapiKul" +
            "lanmaIzinOnayla", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/YapiKul" +
            "lanmaIzinOnaylaResponse")]
        ServisSonucLongBilgi20130101 YapiKullanmaIzinOnayla(long bultenNo, string belgeNo, System.DateTime onayTarihi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/YapiKul" +
            "lanmaIzinOnayIptal", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/YapiKul" +
            "lanmaIzinOnayIptalResponse")]
        ServisSonucStringBilgi20130101 YapiKullanmaIzinOnayIptal(long bultenNo, YapiBelgeOnayIptalBilgi20130101 onayIptal);

        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/YapiKul" +
            "lanmaIzinSil", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/YapiKul" +
            "lanmaIzinSilResponse")]
        ServisSonucStringBilgi20130101 YapiKullanmaIzinSil(long bultenNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/EskiYapiK" +
            "ullanmaIzinKaydet", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/EskiYapiK" +
            "ullanmaIzinKaydetResponse")]
        ServisSonucYapiKullanmaIzinModelBilgi20130101 EskiYapiKullanmaIzinKaydet(YapiKullanmaIzinModelBilgi20130101 yapiKullanmaIzinModel);

        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/RaporOk" +
            "u", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/RaporOk" +
            "uResponse")]
        ServisSonucByteBilgi20130101 RaporOku(long bultenNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/EskiYapiK" +
            "ullanmaIzinOnayla", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiKullanmaIzniServisleri/EskiYapiK" +
            "ullanmaIzinOnaylaResponse")]
        ServisSonucLongBilgi20130101 EskiYapiKullanmaIzinOnayla(long bultenNo, string belgeNo, System.DateTime onayTarihi, string islemGerekcesi);
    }
}
