namespace ElbeDor.Lib.AksKoyKurumuSorgulaServis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksKoyKurumuSorgulaServisClient : System.ServiceModel.ClientBase<AksKoyKurumuSorgulaServis>, AksKoyKurumuSorgulaServis {
        public AksKoyKurumuSorgulaServisClient() {
        }
        
        public AksKoyKurumuSorgulaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksKoyKurumuSorgulaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksKoyKurumuSorgulaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksKoyKurumuSorgulaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public KoyKurumuSonucu Sorgula(KoyKurumuSorgulaSorguKriteri kriter) {
            return base.Channel.Sorgula(kriter);
        }
    }
}
