namespace ElbeDor.Lib.AksOkuBagimsizBolumAdresNoServis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuBagimsizBolumAdresNoServisClient : System.ServiceModel.ClientBase<AksOkuBagimsizBolumAdresNoServis>, AksOkuBagimsizBolumAdresNoServis {
        public AksOkuBagimsizBolumAdresNoServisClient() {
        }
        
        public AksOkuBagimsizBolumAdresNoServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuBagimsizBolumAdresNoServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuBagimsizBolumAdresNoServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuBagimsizBolumAdresNoServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public BagimsizBolumAdresNoSonucu Listele(BagimsizBolumAdresNoSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
