namespace ElbeDor.Lib.AksIlceyeBagliKoyServis {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksIlceyeBagliKoyServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.AksIlceyeBagliKoyServis.AksIlceyeBagliKoyServis>, ElbeDor.Lib.AksIlceyeBagliKoyServis.AksIlceyeBagliKoyServis {
        
        public AksIlceyeBagliKoyServisClient() {
        }
        
        public AksIlceyeBagliKoyServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksIlceyeBagliKoyServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksIlceyeBagliKoyServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksIlceyeBagliKoyServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.AksIlceyeBagliKoyServis.IlceyeBagliKoySonucu Listele(ElbeDor.Lib.AksIlceyeBagliKoyServis.IlceyeBagliKoySorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
