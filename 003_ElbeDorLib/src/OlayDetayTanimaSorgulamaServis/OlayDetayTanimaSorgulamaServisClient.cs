namespace ElbeDor.Lib.OlayDetayTanimaSorgulamaServis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OlayDetayTanimaSorgulamaServisClient : System.ServiceModel.ClientBase<OlayDetayTanimaSorgulamaServis>, OlayDetayTanimaSorgulamaServis {
        public OlayDetayTanimaSorgulamaServisClient() {
        }
        
        public OlayDetayTanimaSorgulamaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OlayDetayTanimaSorgulamaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OlayDetayTanimaSorgulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OlayDetayTanimaSorgulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OlayDetayTanimaBilgisiSonucu Sorgula(OlayDetayTanimaSorguKriteri kriter) {
            return base.Channel.Sorgula(kriter);
        }
    }
}
