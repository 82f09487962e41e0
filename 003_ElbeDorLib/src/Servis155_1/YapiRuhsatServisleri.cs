namespace ElbeDor.Lib.Servis155_1 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Servis155_1.IYapiRuhsatServisleri")]
    public interface IYapiRuhsatServisleri {
        
        [System.ServiceModel.OperationContractAttribute(Action="Servis155_1/YapiRuhsatServisleri/YapiRuhsatOku", ReplyAction="Servis155_1/YapiRuhsatServisleri/YapiRuhsatOkuResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatOku(long bultenNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="Servis155_1/YapiRuhsatServisleri/YapiRuhsatKaydet", ReplyAction="Servis155_1/YapiRuhsatServisleri/YapiRuhsatKaydetResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatKaydet(YapiRuhsatModelBilgi20130101 yapiRuhsatModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="Servis155_1/YapiRuhsatServisleri/YapiRuhsatGuncelle", ReplyAction="Servis155_1/YapiRuhsatServisleri/YapiRuhsatGuncelleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatGuncelle(YapiRuhsatModelBilgi20130101 yapiRuhsatModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="Servis155_1/YapiRuhsatServisleri/YapiRuhsatOnayla", ReplyAction="Servis155_1/YapiRuhsatServisleri/YapiRuhsatOnaylaResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ServisSonucLongBilgi20130101 YapiRuhsatOnayla(long bultenNo, string ruhsatNo, System.DateTime onayTarihi, System.DateTime gecerlilikTarihi);
        
        [System.ServiceModel.OperationContractAttribute(Action="Servis155_1/YapiRuhsatServisleri/YapiRuhsatOnayIptal", ReplyAction="Servis155_1/YapiRuhsatServisleri/YapiRuhsatOnayIptalResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ServisSonucStringBilgi20130101 YapiRuhsatOnayIptal(long bultenNo, YapiBelgeOnayIptalBilgi20130101 onayIptal);
        
        [System.ServiceModel.OperationContractAttribute(Action="Servis155_1/YapiRuhsatServisleri/YapiRuhsatSil", ReplyAction="Servis155_1/YapiRuhsatServisleri/YapiRuhsatSilResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ServisSonucStringBilgi20130101 YapiRuhsatSil(long bultenNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="Servis155_1/YapiRuhsatServisleri/EskiYapiRuhsatKaydet", ReplyAction="Servis155_1/YapiRuhsatServisleri/EskiYapiRuhsatKaydetResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ServisSonucYapiRuhsatModelBilgi20130101 EskiYapiRuhsatKaydet(YapiRuhsatModelBilgi20130101 yapiRuhsatModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="Servis155_1/YapiRuhsatServisleri/RaporOku", ReplyAction="Servis155_1/YapiRuhsatServisleri/RaporOkuResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ServisSonucByteBilgi20130101 RaporOku(long bultenNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="Servis155_1/YapiRuhsatServisleri/InsaatSureciniBaslat", ReplyAction="Servis155_1/YapiRuhsatServisleri/InsaatSureciniBaslatResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ServisSonucBooleanBilgi20130101 InsaatSureciniBaslat(long bultenNo, string tutanakSayi, System.DateTime insaatBaslamaTarih);
        
        [System.ServiceModel.OperationContractAttribute(Action="Servis155_1/YapiRuhsatServisleri/InsaatSureciniBitir", ReplyAction="Servis155_1/YapiRuhsatServisleri/InsaatSureciniBitirResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ServisSonucBooleanBilgi20130101 InsaatSureciniBitir(long bultenNo, System.DateTime insaatBitisTarih);
        
        [System.ServiceModel.OperationContractAttribute(Action="Servis155_1/YapiRuhsatServisleri/EskiYapiRuhsatOnayla", ReplyAction="Servis155_1/YapiRuhsatServisleri/EskiYapiRuhsatOnaylaResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ServisSonucLongBilgi20130101 EskiYapiRuhsatOnayla(long bultenNo, string ruhsatNo, System.DateTime onayTarihi, System.DateTime gecerlilikTarihi, string islemGerekcesi);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IYapiRuhsatServisleriChannel : IYapiRuhsatServisleri, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class YapiRuhsatServisleriClient : System.ServiceModel.ClientBase<IYapiRuhsatServisleri>, IYapiRuhsatServisleri {
        
        public YapiRuhsatServisleriClient() {
        }
        
        public YapiRuhsatServisleriClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public YapiRuhsatServisleriClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public YapiRuhsatServisleriClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public YapiRuhsatServisleriClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatOku(long bultenNo) {
            return base.Channel.YapiRuhsatOku(bultenNo);
        }
        
        public ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatKaydet(YapiRuhsatModelBilgi20130101 yapiRuhsatModel) {
            return base.Channel.YapiRuhsatKaydet(yapiRuhsatModel);
        }
        
        public ServisSonucYapiRuhsatModelBilgi20130101 YapiRuhsatGuncelle(YapiRuhsatModelBilgi20130101 yapiRuhsatModel) {
            return base.Channel.YapiRuhsatGuncelle(yapiRuhsatModel);
        }
        
        public ServisSonucLongBilgi20130101 YapiRuhsatOnayla(long bultenNo, string ruhsatNo, System.DateTime onayTarihi, System.DateTime gecerlilikTarihi) {
            return base.Channel.YapiRuhsatOnayla(bultenNo, ruhsatNo, onayTarihi, gecerlilikTarihi);
        }
        
        public ServisSonucStringBilgi20130101 YapiRuhsatOnayIptal(long bultenNo, YapiBelgeOnayIptalBilgi20130101 onayIptal) {
            return base.Channel.YapiRuhsatOnayIptal(bultenNo, onayIptal);
        }
        
        public ServisSonucStringBilgi20130101 YapiRuhsatSil(long bultenNo) {
            return base.Channel.YapiRuhsatSil(bultenNo);
        }
        
        public ServisSonucYapiRuhsatModelBilgi20130101 EskiYapiRuhsatKaydet(YapiRuhsatModelBilgi20130101 yapiRuhsatModel) {
            return base.Channel.EskiYapiRuhsatKaydet(yapiRuhsatModel);
        }
        
        public ServisSonucByteBilgi20130101 RaporOku(long bultenNo) {
            return base.Channel.RaporOku(bultenNo);
        }
        
        public ServisSonucBooleanBilgi20130101 InsaatSureciniBaslat(long bultenNo, string tutanakSayi, System.DateTime insaatBaslamaTarih) {
            return base.Channel.InsaatSureciniBaslat(bultenNo, tutanakSayi, insaatBaslamaTarih);
        }
        
        public ServisSonucBooleanBilgi20130101 InsaatSureciniBitir(long bultenNo, System.DateTime insaatBitisTarih) {
            return base.Channel.InsaatSureciniBitir(bultenNo, insaatBitisTarih);
        }
        
        public ServisSonucLongBilgi20130101 EskiYapiRuhsatOnayla(long bultenNo, string ruhsatNo, System.DateTime onayTarihi, System.DateTime gecerlilikTarihi, string islemGerekcesi) {
            return base.Channel.EskiYapiRuhsatOnayla(bultenNo, ruhsatNo, onayTarihi, gecerlilikTarihi, islemGerekcesi);
        }
    }
}
