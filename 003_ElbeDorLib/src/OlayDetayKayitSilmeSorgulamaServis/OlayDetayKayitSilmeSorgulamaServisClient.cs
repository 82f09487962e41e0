namespace ElbeDor.Lib.OlayDetayKayitSilmeSorgulamaServis {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class OlayDetayKayitSilmeSorgulamaServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.OlayDetayKayitSilmeSorgulamaServis.OlayDetayKayitSilmeSorgulamaServis>, ElbeDor.Lib.OlayDetayKayitSilmeSorgulamaServis.OlayDetayKayitSilmeSorgulamaServis {
        
        public OlayDetayKayitSilmeSorgulamaServisClient() {
        }
        
        public OlayDetayKayitSilmeSorgulamaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OlayDetayKayitSilmeSorgulamaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OlayDetayKayitSilmeSorgulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OlayDetayKayitSilmeSorgulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.OlayDetayKayitSilmeSorgulamaServis.OlayDetayKayitSilmeBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayKayitSilmeSorgulamaServis.OlayDetayKayitSilmeSorguKriteri kriter) {
            return base.Channel.Sorgula(kriter);
        }
    }
}
