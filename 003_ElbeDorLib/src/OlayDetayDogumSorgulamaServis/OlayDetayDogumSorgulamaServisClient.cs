namespace ElbeDor.Lib.OlayDetayDogumSorgulamaServis {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OlayDetayDogumSorgulamaServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.OlayDetayDogumSorgulamaServis.OlayDetayDogumSorgulamaServis>, ElbeDor.Lib.OlayDetayDogumSorgulamaServis.OlayDetayDogumSorgulamaServis {
        public OlayDetayDogumSorgulamaServisClient() {
        }
        public OlayDetayDogumSorgulamaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        public OlayDetayDogumSorgulamaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public OlayDetayDogumSorgulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public OlayDetayDogumSorgulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        public OlayDetayDogumBilgisiSonucu Sorgula(OlayDetayDogumSorguKriteri kriter) {
            return base.Channel.Sorgula(kriter);
        }
    }
}
