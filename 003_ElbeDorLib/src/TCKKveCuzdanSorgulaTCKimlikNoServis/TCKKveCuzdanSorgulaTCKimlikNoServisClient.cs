namespace ElbeDor.Lib.TCKKveCuzdanSorgulaTCKimlikNoServis {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TCKKveCuzdanSorgulaTCKimlikNoServisClient : System.ServiceModel.ClientBase<TCKKveCuzdanSorgulaTCKimlikNoServis>, TCKKveCuzdanSorgulaTCKimlikNoServis {
        
        public TCKKveCuzdanSorgulaTCKimlikNoServisClient() {
        }
        
        public TCKKveCuzdanSorgulaTCKimlikNoServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TCKKveCuzdanSorgulaTCKimlikNoServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TCKKveCuzdanSorgulaTCKimlikNoServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TCKKveCuzdanSorgulaTCKimlikNoServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public TCKKveCuzdanBilgisiSonucu Sorgula(System.Collections.Generic.List<TCKKveCuzdanSorgulaTCKimlikNoSorguKriteri> kriterListesi) {
            return base.Channel.Sorgula(kriterListesi);
        }
    }
}
