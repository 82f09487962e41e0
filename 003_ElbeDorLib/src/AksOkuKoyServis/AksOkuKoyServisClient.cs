namespace ElbeDor.Lib.AksOkuKoyServis {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuKoyServisClient : System.ServiceModel.ClientBase<AksOkuKoyServis>, AksOkuKoyServis {
        
        public AksOkuKoyServisClient() {
        }
        
        public AksOkuKoyServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuKoyServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuKoyServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuKoyServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.AksOkuKoyServis.KoySonucu Listele(ElbeDor.Lib.AksOkuKoyServis.KoySorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
