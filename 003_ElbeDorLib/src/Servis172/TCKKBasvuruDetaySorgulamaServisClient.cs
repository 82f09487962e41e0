namespace ElbeDor.Lib.Servis172 {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TCKKBasvuruDetaySorgulamaServisClient : System.ServiceModel.ClientBase<TCKKBasvuruDetaySorgulamaServis>, TCKKBasvuruDetaySorgulamaServis {
        
        public TCKKBasvuruDetaySorgulamaServisClient() {
        }
        
        public TCKKBasvuruDetaySorgulamaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TCKKBasvuruDetaySorgulamaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TCKKBasvuruDetaySorgulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TCKKBasvuruDetaySorgulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public TCKKBasvuruDetaySonucu Listele(TCKKBasvuruDetaySorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
