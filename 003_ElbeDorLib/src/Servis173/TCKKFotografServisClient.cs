namespace ElbeDor.Lib.Servis173 {
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class TCKKFotografServisClient : System.ServiceModel.ClientBase<TCKKFotografServis>, TCKKFotografServis {
        
        public TCKKFotografServisClient() {
        }
        
        public TCKKFotografServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TCKKFotografServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TCKKFotografServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TCKKFotografServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public TCKKFotografBilgisiSonucu Sorgula(TCKKFotografSorguKriteri kriter) {
            return base.Channel.Sorgula(kriter);
        }
    }
}
