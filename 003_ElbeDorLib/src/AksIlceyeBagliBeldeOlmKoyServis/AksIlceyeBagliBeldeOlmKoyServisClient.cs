namespace ElbeDor.Lib.AksIlceyeBagliBeldeOlmKoyServis {
    using System.Diagnostics;

    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksIlceyeBagliBeldeOlmKoyServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.AksIlceyeBagliBeldeOlmKoyServis.AksIlceyeBagliBeldeOlmKoyServis>, ElbeDor.Lib.AksIlceyeBagliBeldeOlmKoyServis.AksIlceyeBagliBeldeOlmKoyServis {
        
        public AksIlceyeBagliBeldeOlmKoyServisClient() {
        }
        
        public AksIlceyeBagliBeldeOlmKoyServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksIlceyeBagliBeldeOlmKoyServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksIlceyeBagliBeldeOlmKoyServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksIlceyeBagliBeldeOlmKoyServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.AksIlceyeBagliBeldeOlmKoyServis.IlceyeBagliKoySonucu Listele(ElbeDor.Lib.AksIlceyeBagliBeldeOlmKoyServis.IlceyeBagliBeldeOlmKoySorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
