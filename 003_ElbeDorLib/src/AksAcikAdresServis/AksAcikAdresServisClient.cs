namespace ElbeDor.Lib.AksAcikAdresServis {
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class AksAcikAdresServisClient : System.ServiceModel.ClientBase<AksAcikAdresServis>, AksAcikAdresServis {
        
        public AksAcikAdresServisClient() {
        }
        
        public AksAcikAdresServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksAcikAdresServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksAcikAdresServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksAcikAdresServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public AcikAdresSonucu Sorgula(System.Collections.Generic.List<AcikAdresSorguKriteri> kriterListesi) {
            return base.Channel.Sorgula(kriterListesi);
        }
    }
}
