namespace ElbeDor.Lib.AksOkuKurumServis {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuKurumServisClient : System.ServiceModel.ClientBase<AksOkuKurumServis>, AksOkuKurumServis {
        
        public AksOkuKurumServisClient() {
        }
        
        public AksOkuKurumServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuKurumServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuKurumServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuKurumServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public KurumSonucu Listele(KurumSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
