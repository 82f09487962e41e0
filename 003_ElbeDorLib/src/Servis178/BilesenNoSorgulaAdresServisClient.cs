namespace ElbeDor.Lib.Servis178 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class BilesenNoSorgulaAdresServisClient : System.ServiceModel.ClientBase<BilesenNoSorgulaAdresServis>, BilesenNoSorgulaAdresServis {
        
        public BilesenNoSorgulaAdresServisClient() {
        }
        
        public BilesenNoSorgulaAdresServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BilesenNoSorgulaAdresServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BilesenNoSorgulaAdresServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BilesenNoSorgulaAdresServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public BilesenNoIleAdresBilgisiSonucu Sorgula(System.Collections.Generic.List<BilesenNoSorgulaAdresSorguKriteri> kriterListesi) {
            return base.Channel.Sorgula(kriterListesi);
        }
    }
}
