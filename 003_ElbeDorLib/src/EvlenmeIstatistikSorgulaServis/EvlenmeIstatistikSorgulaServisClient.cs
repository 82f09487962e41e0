namespace ElbeDor.Lib.EvlenmeIstatistikSorgulaServis {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class EvlenmeIstatistikSorgulaServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.EvlenmeIstatistikSorgulaServis.EvlenmeIstatistikSorgulaServis>, ElbeDor.Lib.EvlenmeIstatistikSorgulaServis.EvlenmeIstatistikSorgulaServis {
        
        public EvlenmeIstatistikSorgulaServisClient() {
        }
        
        public EvlenmeIstatistikSorgulaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EvlenmeIstatistikSorgulaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EvlenmeIstatistikSorgulaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EvlenmeIstatistikSorgulaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.EvlenmeIstatistikSorgulaServis.EvlenmeIstatistikSonucu Listele(ElbeDor.Lib.EvlenmeIstatistikSorgulaServis.EvlenmeIstatistikSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
