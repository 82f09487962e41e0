namespace ElbeDor.Lib.AksOkuOsbServis {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuOsbServisClient : System.ServiceModel.ClientBase<AksOkuOsbServis>, AksOkuOsbServis {
        
        public AksOkuOsbServisClient() {
        }
        
        public AksOkuOsbServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuOsbServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuOsbServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuOsbServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public OsbSonucu Listele(OsbSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
