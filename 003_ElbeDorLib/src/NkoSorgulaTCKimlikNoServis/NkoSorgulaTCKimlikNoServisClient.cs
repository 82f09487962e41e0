namespace ElbeDor.Lib.NkoSorgulaTCKimlikNoServis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class NkoSorgulaTCKimlikNoServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoSorgulaTCKimlikNoServis>, ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoSorgulaTCKimlikNoServis {
        public NkoSorgulaTCKimlikNoServisClient() {
        }
        
        public NkoSorgulaTCKimlikNoServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public NkoSorgulaTCKimlikNoServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NkoSorgulaTCKimlikNoServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NkoSorgulaTCKimlikNoServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoSonucu Sorgula(System.Collections.Generic.List<ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoTCKimlikNoSorguKriteri> kriterListesi) {
            return base.Channel.Sorgula(kriterListesi);
        }
    }
}
