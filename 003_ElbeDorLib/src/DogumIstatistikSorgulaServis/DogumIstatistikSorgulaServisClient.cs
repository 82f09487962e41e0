namespace ElbeDor.Lib.DogumIstatistikSorgulaServis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DogumIstatistikSorgulaServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.DogumIstatistikSorgulaServis.DogumIstatistikSorgulaServis>, ElbeDor.Lib.DogumIstatistikSorgulaServis.DogumIstatistikSorgulaServis {
        
        public DogumIstatistikSorgulaServisClient() {
        }
        
        public DogumIstatistikSorgulaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DogumIstatistikSorgulaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DogumIstatistikSorgulaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DogumIstatistikSorgulaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.DogumIstatistikSorgulaServis.DogumIstatistikSonucu Listele(ElbeDor.Lib.DogumIstatistikSorgulaServis.DogumIstatistikSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
