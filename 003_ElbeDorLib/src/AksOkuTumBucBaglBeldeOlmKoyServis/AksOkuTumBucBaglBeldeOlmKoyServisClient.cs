namespace ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AksOkuTumBucBaglBeldeOlmKoyServisClient : System.ServiceModel.ClientBase<AksOkuTumBucBaglBeldeOlmKoyServis>, AksOkuTumBucBaglBeldeOlmKoyServis {
        
        public AksOkuTumBucBaglBeldeOlmKoyServisClient() {
        }
        
        public AksOkuTumBucBaglBeldeOlmKoyServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuTumBucBaglBeldeOlmKoyServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuTumBucBaglBeldeOlmKoyServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuTumBucBaglBeldeOlmKoyServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis.KoySonucu Listele(ElbeDor.Lib.AksOkuTumBucBaglBeldeOlmKoyServis.AksOkuTumBucBaglBeldeOlmKoySorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
