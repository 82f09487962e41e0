namespace ElbeDor.Lib.Servis155_3 {
    using System;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class YananYikilanServisleriClient : System.ServiceModel.ClientBase<IYananYikilanServisleri>, IYananYikilanServisleri {
        
        public YananYikilanServisleriClient() {
        }
        
        public YananYikilanServisleriClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public YananYikilanServisleriClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public YananYikilanServisleriClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public YananYikilanServisleriClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ServisSonucYananYikilanModelBilgi20130101 YananYikilanOku(long bultenNo) {
            return base.Channel.YananYikilanOku(bultenNo);
        }
        
        public ServisSonucYananYikilanModelBilgi20130101 YananYikilanKaydet(YananYikilanModelBilgi20130101 yananYikilanModel) {
            return base.Channel.YananYikilanKaydet(yananYikilanModel);
        }
        
        public ServisSonucYananYikilanModelBilgi20130101 YananYikilanGuncelle(YananYikilanModelBilgi20130101 yananYikilanModel) {
            return base.Channel.YananYikilanGuncelle(yananYikilanModel);
        }
        
        public ServisSonucLongBilgi20130101 YananYikilanOnayla(long bultenNo, string belgeNo, System.DateTime onayTarihi) {
            return base.Channel.YananYikilanOnayla(bultenNo, belgeNo, onayTarihi);
        }
        
        public ServisSonucStringBilgi20130101 YananYikilanOnayIptal(long bultenNo, YapiBelgeOnayIptalBilgi20130101 onayIptal) {
            return base.Channel.YananYikilanOnayIptal(bultenNo, onayIptal);
        }
        
        public ServisSonucStringBilgi20130101 YananYikilanSil(long bultenNo) {
            return base.Channel.YananYikilanSil(bultenNo);
        }
        
        public ServisSonucYananYikilanModelBilgi20130101 EskiYananYikilanKaydet(YananYikilanModelBilgi20130101 yananYikilanModel) {
            return base.Channel.EskiYananYikilanKaydet(yananYikilanModel);
        }
        
        public ServisSonucByteBilgi20130101 RaporOku(long bultenNo) {
            return base.Channel.RaporOku(bultenNo);
        }
        
        public ServisSonucLongBilgi20130101 EskiYananYikilanOnayla(long bultenNo, string belgeNo, System.DateTime onayTarihi, string islemGerekcesi) {
            return base.Channel.EskiYananYikilanOnayla(bultenNo, belgeNo, onayTarihi, islemGerekcesi);
        }
    }
}
