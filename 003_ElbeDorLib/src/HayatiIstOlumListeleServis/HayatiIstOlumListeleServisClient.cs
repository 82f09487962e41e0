namespace ElbeDor.Lib.HayatiIstOlumListeleServis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class HayatiIstOlumListeleServisClient : System.ServiceModel.ClientBase<HayatiIstOlumListeleServis>, HayatiIstOlumListeleServis {
        
        public HayatiIstOlumListeleServisClient() {
        }
        
        public HayatiIstOlumListeleServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HayatiIstOlumListeleServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HayatiIstOlumListeleServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HayatiIstOlumListeleServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.HayatiIstOlumListeleServis.HayatiIstOlumListesiSonucu Sayfala(ElbeDor.Lib.HayatiIstOlumListeleServis.HayatiIstOlumSorguKriteri kriter) {
            return base.Channel.Sayfala(kriter);
        }
    }
}
