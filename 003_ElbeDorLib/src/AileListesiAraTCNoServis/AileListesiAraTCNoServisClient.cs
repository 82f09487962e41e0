namespace ElbeDor.Lib.AileListesiAraTCNoServis {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AileListesiAraTCNoServisClient : System.ServiceModel.ClientBase<AileListesiAraTCNoServis>, AileListesiAraTCNoServis {
        
        public AileListesiAraTCNoServisClient() {
        }
        
        public AileListesiAraTCNoServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AileListesiAraTCNoServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AileListesiAraTCNoServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AileListesiAraTCNoServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public AileBilgisiSonucu Sorgula(System.Collections.Generic.List<AileListesiAraTCNoSorguKriteri> criteria) {
            return base.Channel.Sorgula(criteria);
        }
    }
}
