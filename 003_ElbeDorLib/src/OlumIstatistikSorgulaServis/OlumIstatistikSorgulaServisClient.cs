namespace ElbeDor.Lib.OlumIstatistikSorgulaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OlumIstatistikSorgulaServisClient : System.ServiceModel.ClientBase<OlumIstatistikSorgulaServis>, OlumIstatistikSorgulaServis {
        
        public OlumIstatistikSorgulaServisClient() {
        }
        
        public OlumIstatistikSorgulaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OlumIstatistikSorgulaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OlumIstatistikSorgulaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OlumIstatistikSorgulaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.OlumIstatistikSorgulaServis.OlumIstatistikSonucu Listele(ElbeDor.Lib.OlumIstatistikSorgulaServis.OlumIstatistikSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
