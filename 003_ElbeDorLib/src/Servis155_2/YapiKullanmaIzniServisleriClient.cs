namespace ElbeDor.Lib.Servis155_2 {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class YapiKullanmaIzniServisleriClient : System.ServiceModel.ClientBase<ElbeDor.Lib.Servis155_2.IYapiKullanmaIzniServisleri>, ElbeDor.Lib.Servis155_2.IYapiKullanmaIzniServisleri {
        
        public YapiKullanmaIzniServisleriClient() {
        }
        
        public YapiKullanmaIzniServisleriClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public YapiKullanmaIzniServisleriClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public YapiKullanmaIzniServisleriClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public YapiKullanmaIzniServisleriClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.Servis155_2.ServisSonucYapiKullanmaIzinModelBilgi20130101 YapiKullanmaIzinOku(long bultenNo) {
            return base.Channel.YapiKullanmaIzinOku(bultenNo);
        }
        
        public ElbeDor.Lib.Servis155_2.ServisSonucYapiKullanmaIzinModelBilgi20130101 YapiKullanmaIzinKaydet(ElbeDor.Lib.Servis155_2.YapiKullanmaIzinModelBilgi20130101 yapiKullanmaIzinModel) {
            return base.Channel.YapiKullanmaIzinKaydet(yapiKullanmaIzinModel);
        }
        
        public ElbeDor.Lib.Servis155_2.ServisSonucYapiKullanmaIzinModelBilgi20130101 YapiKullanmaIzinGuncelle(ElbeDor.Lib.Servis155_2.YapiKullanmaIzinModelBilgi20130101 yapiKullanmaIzinModel) {
            return base.Channel.YapiKullanmaIzinGuncelle(yapiKullanmaIzinModel);
        }
        
        public ElbeDor.Lib.Servis155_2.ServisSonucLongBilgi20130101 YapiKullanmaIzinOnayla(long bultenNo, string belgeNo, System.DateTime onayTarihi) {
            return base.Channel.YapiKullanmaIzinOnayla(bultenNo, belgeNo, onayTarihi);
        }
        
        public ElbeDor.Lib.Servis155_2.ServisSonucStringBilgi20130101 YapiKullanmaIzinOnayIptal(long bultenNo, ElbeDor.Lib.Servis155_2.YapiBelgeOnayIptalBilgi20130101 onayIptal) {
            return base.Channel.YapiKullanmaIzinOnayIptal(bultenNo, onayIptal);
        }
        
        public ElbeDor.Lib.Servis155_2.ServisSonucStringBilgi20130101 YapiKullanmaIzinSil(long bultenNo) {
            return base.Channel.YapiKullanmaIzinSil(bultenNo);
        }
        
        public ElbeDor.Lib.Servis155_2.ServisSonucYapiKullanmaIzinModelBilgi20130101 EskiYapiKullanmaIzinKaydet(ElbeDor.Lib.Servis155_2.YapiKullanmaIzinModelBilgi20130101 yapiKullanmaIzinModel) {
            return base.Channel.EskiYapiKullanmaIzinKaydet(yapiKullanmaIzinModel);
        }
        
        public ElbeDor.Lib.Servis155_2.ServisSonucByteBilgi20130101 RaporOku(long bultenNo) {
            return base.Channel.RaporOku(bultenNo);
        }
        
        public ElbeDor.Lib.Servis155_2.ServisSonucLongBilgi20130101 EskiYapiKullanmaIzinOnayla(long bultenNo, string belgeNo, System.DateTime onayTarihi, string islemGerekcesi) {
            return base.Channel.EskiYapiKullanmaIzinOnayla(bultenNo, belgeNo, onayTarihi, islemGerekcesi);
        }
    }
}
