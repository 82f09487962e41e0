namespace ElbeDor.Lib.AksOkuMahalleServis {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuMahalleServisClient : System.ServiceModel.ClientBase<AksOkuMahalleServis>, AksOkuMahalleServis {
        
        public AksOkuMahalleServisClient() {
        }
        
        public AksOkuMahalleServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuMahalleServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuMahalleServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuMahalleServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public MahalleSonucu Listele(MahalleSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
