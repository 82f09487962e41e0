namespace ElbeDor.Lib.OlayDetayBosanmaIptaliSorgulamaServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OlayDetayBosanmaIptaliSorgulamaServisClient : System.ServiceModel.ClientBase<OlayDetayBosanmaIptaliSorgulamaServis>, OlayDetayBosanmaIptaliSorgulamaServis {
        
        /// <remarks/>
        public OlayDetayBosanmaIptaliSorgulamaServisClient() {
        }
        
        /// <remarks/>
        public OlayDetayBosanmaIptaliSorgulamaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public OlayDetayBosanmaIptaliSorgulamaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public OlayDetayBosanmaIptaliSorgulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public OlayDetayBosanmaIptaliSorgulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public OlayDetayBosanmaIptalBilgisiSonucu Sorgula(OlayDetayBosanmaIptalSorguKriteri kriter) {
            return base.Channel.Sorgula(kriter);
        }
    }
}
