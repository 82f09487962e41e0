namespace ElbeDor.Lib.AksOkuCevreSehircilikServis {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class AksOkuCevreSehircilikServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.AksOkuCevreSehircilikServis.AksOkuCevreSehircilikServis>, ElbeDor.Lib.AksOkuCevreSehircilikServis.AksOkuCevreSehircilikServis {
        
        public AksOkuCevreSehircilikServisClient() {
        }
        
        public AksOkuCevreSehircilikServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuCevreSehircilikServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuCevreSehircilikServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuCevreSehircilikServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.AksOkuCevreSehircilikServis.CevreSehircilikSonucu Sorgula(ElbeDor.Lib.AksOkuCevreSehircilikServis.CevreSehircilikSorguKriteri kriter) {
            return base.Channel.Sorgula(kriter);
        }
    }
}
