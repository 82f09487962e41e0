namespace ElbeDor.Lib.AksOkuBucakServis {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class AksOkuBucakServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.AksOkuBucakServis.AksOkuBucakServis>, ElbeDor.Lib.AksOkuBucakServis.AksOkuBucakServis {
        
        public AksOkuBucakServisClient() {
        }
        
        public AksOkuBucakServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuBucakServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuBucakServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuBucakServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.AksOkuBucakServis.BucakSonucu Listele(ElbeDor.Lib.AksOkuBucakServis.BucakSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
