namespace ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AksOkuTumBucagaBagliKoyServisClient : System.ServiceModel.ClientBase<AksOkuTumBucagaBagliKoyServis>, AksOkuTumBucagaBagliKoyServis {
        
        public AksOkuTumBucagaBagliKoyServisClient() {
        }
        
        public AksOkuTumBucagaBagliKoyServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuTumBucagaBagliKoyServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuTumBucagaBagliKoyServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuTumBucagaBagliKoyServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis.KoySonucu Listele(ElbeDor.Lib.AksOkuTumBucagaBagliKoyServis.AksOkuTumBucagaBagliKoySorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
