namespace ElbeDor.Lib.Servis123 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class YerlesimYerindeOturanlarBilgiServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.Servis123.YerlesimYerindeOturanlarBilgiServis>, ElbeDor.Lib.Servis123.YerlesimYerindeOturanlarBilgiServis {
        public YerlesimYerindeOturanlarBilgiServisClient() {
        }
        
        public YerlesimYerindeOturanlarBilgiServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public YerlesimYerindeOturanlarBilgiServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public YerlesimYerindeOturanlarBilgiServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public YerlesimYerindeOturanlarBilgiServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.Servis123.YerlesimYerindeOturanlarBilgisiSonucu Listele(ElbeDor.Lib.Servis123.YerlesimYerindeOturanlarBilgiSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
