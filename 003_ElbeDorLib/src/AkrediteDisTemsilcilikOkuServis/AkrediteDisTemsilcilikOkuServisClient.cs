namespace ElbeDor.Lib.AkrediteDisTemsilcilikOkuServis {
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class AkrediteDisTemsilcilikOkuServisClient : System.ServiceModel.ClientBase<AkrediteDisTemsilcilikOkuServis>, AkrediteDisTemsilcilikOkuServis {
        
        public AkrediteDisTemsilcilikOkuServisClient() {
        }
        
        public AkrediteDisTemsilcilikOkuServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AkrediteDisTemsilcilikOkuServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AkrediteDisTemsilcilikOkuServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AkrediteDisTemsilcilikOkuServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public AkrediteDisTemsilcilikSonucu Listele(AkrediteDisTemsilcilikSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
