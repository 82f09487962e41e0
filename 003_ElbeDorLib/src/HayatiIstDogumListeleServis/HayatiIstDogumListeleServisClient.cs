namespace ElbeDor.Lib.HayatiIstDogumListeleServis {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class HayatiIstDogumListeleServisClient : System.ServiceModel.ClientBase<HayatiIstDogumListeleServis>, HayatiIstDogumListeleServis {
        
        public HayatiIstDogumListeleServisClient() {
        }
        
        public HayatiIstDogumListeleServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HayatiIstDogumListeleServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HayatiIstDogumListeleServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HayatiIstDogumListeleServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.HayatiIstDogumListeleServis.HayatiIstDogumListesiSonucu Sayfala(ElbeDor.Lib.HayatiIstDogumListeleServis.HayatiIstDogumSorguKriteri kriter) {
            return base.Channel.Sayfala(kriter);
        }
    }
}
