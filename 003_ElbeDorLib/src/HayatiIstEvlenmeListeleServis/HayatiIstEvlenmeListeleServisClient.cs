namespace ElbeDor.Lib.HayatiIstEvlenmeListeleServis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class HayatiIstEvlenmeListeleServisClient : System.ServiceModel.ClientBase<HayatiIstEvlenmeListeleServis>, HayatiIstEvlenmeListeleServis {
        
        public HayatiIstEvlenmeListeleServisClient() {
        }
        
        public HayatiIstEvlenmeListeleServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HayatiIstEvlenmeListeleServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HayatiIstEvlenmeListeleServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HayatiIstEvlenmeListeleServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.HayatiIstEvlenmeListeleServis.HayatiIstEvlenmeListesiSonucu Sayfala(ElbeDor.Lib.HayatiIstEvlenmeListeleServis.HayatiIstEvlenmeSorguKriteri kriter) {
            return base.Channel.Sayfala(kriter);
        }
    }
}
