namespace ElbeDor.Lib.EvlenmeBeyannameSorgulaServis {
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EvlenmeBeyannameSorgulaServisClient : System.ServiceModel.ClientBase<EvlenmeBeyannameSorgulaServis>, EvlenmeBeyannameSorgulaServis {
        
        public EvlenmeBeyannameSorgulaServisClient() {
        }
        
        public EvlenmeBeyannameSorgulaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EvlenmeBeyannameSorgulaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EvlenmeBeyannameSorgulaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EvlenmeBeyannameSorgulaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public EvlenmeBeyannameBilgisiSonucu Sorgula(EvlenmeBeyannameSorguKriteri kriter) {
            return base.Channel.Sorgula(kriter);
        }
    }
}
