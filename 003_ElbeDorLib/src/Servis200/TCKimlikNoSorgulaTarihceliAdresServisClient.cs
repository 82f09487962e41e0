#pragma warning disable 1591

namespace ElbeDor.Lib.Servis200 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TCKimlikNoSorgulaTarihceliAdresServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.Servis200.TCKimlikNoSorgulaTarihceliAdresServis>, ElbeDor.Lib.Servis200.TCKimlikNoSorgulaTarihceliAdresServis {
        
        public TCKimlikNoSorgulaTarihceliAdresServisClient() {
        }
        
        public TCKimlikNoSorgulaTarihceliAdresServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TCKimlikNoSorgulaTarihceliAdresServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TCKimlikNoSorgulaTarihceliAdresServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TCKimlikNoSorgulaTarihceliAdresServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.Servis200.KisiTarihceliAdresBilgileriSonucu Sorgula(System.Collections.Generic.List<ElbeDor.Lib.Servis200.TCKimlikNoileTarihceliAdresSorguKriteri> kriterListesi) {
            return base.Channel.Sorgula(kriterListesi);
        }
    }
}
#pragma warning restore 1591
