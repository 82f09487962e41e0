namespace ElbeDor.Lib.AksOkuBinaServis {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class AksOkuBinaServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.AksOkuBinaServis.AksOkuBinaServis>, ElbeDor.Lib.AksOkuBinaServis.AksOkuBinaServis {
        
        public AksOkuBinaServisClient() {
        }
        
        public AksOkuBinaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuBinaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuBinaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuBinaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.AksOkuBinaServis.BinaSonucu Listele(ElbeDor.Lib.AksOkuBinaServis.BinaSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
