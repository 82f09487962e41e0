namespace ElbeDor.Lib.SistemAyaktaServis {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SistemAyaktaServisClient : System.ServiceModel.ClientBase<SistemAyaktaServis>, SistemAyaktaServis {
        
        public SistemAyaktaServisClient() {
        }
        
        public SistemAyaktaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SistemAyaktaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SistemAyaktaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SistemAyaktaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool Sorgula(SistemAyaktaSorguKriteri kriter) {
            return base.Channel.Sorgula(kriter);
        }
    }
}
