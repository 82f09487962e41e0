namespace ElbeDor.Lib.Servis155_3 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01", ConfigurationName="Servis155_3.IYananYikilanServisleri")]
    public interface IYananYikilanServisleri {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/YananYikil" +
            "anOku", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/YananYikil" +
            "anOkuResponse")]
        ServisSonucYananYikilanModelBilgi20130101 YananYikilanOku(long bultenNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/YananYikil" +
            "anKaydet", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/YananYikil" +
            "anKaydetResponse")]
        ServisSonucYananYikilanModelBilgi20130101 YananYikilanKaydet(YananYikilanModelBilgi20130101 yananYikilanModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/YananYikil" +
            "anGuncelle", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/YananYikil" +
            "anGuncelleResponse")]
        ServisSonucYananYikilanModelBilgi20130101 YananYikilanGuncelle(YananYikilanModelBilgi20130101 yananYikilanModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/YananYikil" +
            "anOnayla", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/YananYikil" +
            "anOnaylaResponse")]
        ServisSonucLongBilgi20130101 YananYikilanOnayla(long bultenNo, string belgeNo, System.DateTime onayTarihi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/YananYikil" +
            "anOnayIptal", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/YananYikil" +
            "anOnayIptalResponse")]
        ServisSonucStringBilgi20130101 YananYikilanOnayIptal(long bultenNo, YapiBelgeOnayIptalBilgi20130101 onayIptal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/YananYikil" +
            "anSil", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/YananYikil" +
            "anSilResponse")]
        ServisSonucStringBilgi20130101 YananYikilanSil(long bultenNo);

        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/EskiYanan" +
            "YikilanKaydet", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/EskiYanan" +
            "YikilanKaydetResponse")]
        ServisSonucYananYikilanModelBilgi20130101 EskiYananYikilanKaydet(YananYikilanModelBilgi20130101 yananYikilanModel);

        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/RaporOku", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/RaporOkuRespo" +
            "nse")]
        ServisSonucByteBilgi20130101 RaporOku(long bultenNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/EskiYanan" +
            "YikilanOnayla", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYananYikilanServisleri/EskiYanan" +
            "YikilanOnaylaResponse")]
        ServisSonucLongBilgi20130101 EskiYananYikilanOnayla(long bultenNo, string belgeNo, System.DateTime onayTarihi, string islemGerekcesi);
    }
}
