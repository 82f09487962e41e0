namespace ElbeDor.Lib.Servis177 {
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class ParametreSorgulamaServisClient : System.ServiceModel.ClientBase<ParametreSorgulamaServis>, ParametreSorgulamaServis {
        
        public ParametreSorgulamaServisClient() {
        }
        
        public ParametreSorgulamaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ParametreSorgulamaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ParametreSorgulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ParametreSorgulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ParametreBilgisiSonucu Sorgula(ParametreSorgulamaSorguKriteri kriter) {
            return base.Channel.Sorgula(kriter);
        }
    }
}
