namespace ElbeDor.Lib.OlayDetayVasiyetSorgulamaServis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OlayDetayVasiyetSorgulamaServisClient : System.ServiceModel.ClientBase<OlayDetayVasiyetSorgulamaServis>, OlayDetayVasiyetSorgulamaServis {
        public OlayDetayVasiyetSorgulamaServisClient() {
        }
        
        public OlayDetayVasiyetSorgulamaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OlayDetayVasiyetSorgulamaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OlayDetayVasiyetSorgulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OlayDetayVasiyetSorgulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public OlayDetayVasiyetBilgisiSonucu Sorgula(OlayDetayVasiyetSorguKriteri kriter) {
            return base.Channel.Sorgula(kriter);
        }
    }
}
