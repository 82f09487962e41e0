namespace ElbeDor.Lib.Servis155_4 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01", ConfigurationName="Servis155_4.IYapiBelgeDegisenLogServisleri")]
    public interface IYapiBelgeDegisenLogServisleri {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiBelgeDegisenLogServisleri/Degi" +
            "simleriGetir", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiBelgeDegisenLogServisleri/Degi" +
            "simleriGetirResponse")]
        ServisSonucYapiBelgeDegisenLogListBilgi20130101 DegisimleriGetir(long versiyon);

        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiBelgeDegisenLogServisleri/AKSBel" +
            "geSayfala", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiBelgeDegisenLogServisleri/AKSBel" +
            "geSayfalaResponse")]
        ServisSonucYapiBelgeDegisenLogListBilgi20130101 AKSBelgeSayfala(long sayfaNumarasi);

        [System.ServiceModel.OperationContractAttribute(Action="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiBelgeDegisenLogServisleri/SonVer" +
            "siyon", ReplyAction="http://maks.nvi.gov.tr/yapibelgeleri/2013/01/01/IYapiBelgeDegisenLogServisleri/SonVer" +
            "siyonResponse")]
        ServisSonucLongBilgi20130101 SonVersiyon();
    }
}
