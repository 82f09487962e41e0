namespace ElbeDor.Lib.DisTemsilcilikOkuServis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DisTemsilcilikOkuServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.DisTemsilcilikOkuServis.DisTemsilcilikOkuServis>, ElbeDor.Lib.DisTemsilcilikOkuServis.DisTemsilcilikOkuServis {
        
        public DisTemsilcilikOkuServisClient() {
        }
        
        public DisTemsilcilikOkuServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DisTemsilcilikOkuServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DisTemsilcilikOkuServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DisTemsilcilikOkuServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.DisTemsilcilikOkuServis.DisTemsilcilikSonucu Listele(ElbeDor.Lib.DisTemsilcilikOkuServis.DisTemsilcilikSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
